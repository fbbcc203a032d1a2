// Holds the namespace of the WebMail service proxy, imported by Silverlight/WebGarnetra.cs, until the proxy itself is in the build
// (the WCF issue); delete this file then.
namespace WebGarnetra.ServiceReference_WebMail { internal static class Placeholder { } }
