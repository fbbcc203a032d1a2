// Stand-ins that give the Silverlight namespaces the client only imports something to hold; nothing uses them.
namespace System.Windows.Ink { internal static class Placeholder { } }
namespace System.Windows.Media.Animation { internal static class Placeholder { } }
namespace System.Windows.Media.Effects { internal static class Placeholder { } }
namespace System.Windows.Resources { internal static class Placeholder { } }
namespace System.Windows.Documents { internal static class Placeholder { } }
namespace System.ServiceModel.DomainServices.Client.Web { internal static class Placeholder { } }
