// Stand-in for Silverlight's XAML parser: builds plain objects from the XAML resources embedded in the application
// (found by file name), registers x:Name in the component's namescope and hooks event attributes to the component's methods.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Markup;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static readonly string[] PresentationNamespaces =
        {
            "System.Windows", "System.Windows.Controls", "System.Windows.Controls.Primitives", "System.Windows.Shapes",
            "System.Windows.Media", "System.Windows.Media.Imaging", "System.Windows.Documents", "System.Windows.Navigation",
        };

        private static readonly Dictionary<string, object> NoNames = new Dictionary<string, object>();

        internal static IReadOnlyDictionary<string, object> NameScopeOf(FrameworkElement element) => element?.NameScope ?? NoNames;

        /// <summary>Application.LoadComponent: the XAML's root element is the component itself.</summary>
        internal static void Load(object component, string path)
        {
            XElement root = Read(component.GetType().Assembly, path);
            var scope = new Dictionary<string, object>();
            if (component is FrameworkElement element) element.NameScope = scope;
            Fill(component, root, component, scope);
        }

        /// <summary>What a Frame shows for a uri: an instance of the XAML's x:Class.</summary>
        internal static object Create(Assembly assembly, string path)
        {
            XElement root = Read(assembly, path);
            string className = (string)root.Attribute(X + "Class");
            Type type = className == null ? null : assembly.GetType(className);
            if (type == null) throw new InvalidOperationException("The x:Class of '" + path + "' was not found.");
            try
            {
                return Activator.CreateInstance(type);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        private static XElement Read(Assembly assembly, string path)
        {
            // Only the file name of the path is used to find the embedded resource, so folders in
            // the path are ignored, unlike Silverlight, which resolves the full component path.
            using (Stream stream = assembly.GetManifestResourceStream(Path.GetFileName(path)))
            {
                if (stream == null) throw new InvalidOperationException("No XAML was found at the location '" + path + "'.");
                return XDocument.Load(stream).Root;
            }
        }

        private static void Fill(object target, XElement element, object component, Dictionary<string, object> scope)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                // Attributes whose name has a dot, such as attached properties like Grid.Row, are
                // skipped in this stub, unlike Silverlight, which sets them.
                if (attribute.IsNamespaceDeclaration || name.Contains('.')) continue;
                if (attribute.Name == X + "Name" || (name == "Name" && attribute.Name.Namespace == XNamespace.None))
                {
                    scope[attribute.Value] = target;
                    if (target is FrameworkElement named) named.Name = attribute.Value;
                    continue;
                }
                if (attribute.Name.Namespace != XNamespace.None) continue;
                EventInfo ev = type.GetEvent(name);
                if (ev != null)
                {
                    MethodInfo handler = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        ?? throw new InvalidOperationException("The handler '" + attribute.Value + "' of " + name + " was not found.");
                    ev.AddEventHandler(target, Delegate.CreateDelegate(ev.EventHandlerType, component, handler));
                    continue;
                }
                PropertyInfo property = type.GetProperty(name);
                // A value TryConvert cannot convert, and a property that is missing or read-only,
                // is silently ignored here, whereas Silverlight's parser throws a
                // XamlParseException.
                if (property != null && property.CanWrite && TryConvert(attribute.Value, property.PropertyType, out object value))
                    property.SetValue(target, value);
            }

            var content = new List<object>();
            foreach (XElement child in element.Elements())
            {
                int dot = child.Name.LocalName.IndexOf('.');
                if (dot < 0)
                {
                    content.Add(Create(child, component, scope));
                    continue;
                }
                PropertyInfo property = type.GetProperty(child.Name.LocalName.Substring(dot + 1));
                if (property != null)
                    Assign(target, property, child.Elements().Select(e => Create(e, component, scope)).ToList());
            }
            string text = string.Concat(element.Nodes().OfType<XText>().Select(t => t.Value)).Trim();
            if (text.Length > 0) content.Add(text);
            if (content.Count == 0) return;
            var contentProperty = type.GetCustomAttribute<ContentPropertyAttribute>(true);
            if (contentProperty != null) Assign(target, type.GetProperty(contentProperty.Name), content);
        }

        private static void Assign(object target, PropertyInfo property, List<object> values)
        {
            if (property.PropertyType != typeof(object) && property.GetValue(target) is IList list)
                foreach (object value in values) list.Add(value);
            else if (values.Count > 0 && property.CanWrite)
                property.SetValue(target, values[values.Count - 1]);
        }

        private static object Create(XElement element, object component, Dictionary<string, object> scope)
        {
            Type type = Resolve(element.Name) ?? throw new InvalidOperationException("The type '" + element.Name.LocalName + "' was not found.");
            object instance = Activator.CreateInstance(type);
            Fill(instance, element, component, scope);
            return instance;
        }

        private static Type Resolve(XName name)
        {
            string ns = name.NamespaceName;
            IEnumerable<string> namespaces = ns.StartsWith("clr-namespace:")
                ? new[] { ns.Substring(14).Split(';')[0] }
                : PresentationNamespaces;
            return namespaces
                .SelectMany(n => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(n + "." + name.LocalName)))
                .FirstOrDefault(t => t != null);
        }

        private static bool TryConvert(string text, Type type, out object value)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            value = null;
            // Only strings, enums, uris and IConvertible types are converted; Silverlight also
            // applies type converters and markup extensions such as {Binding}, which in this stub
            // reach string properties as literal text.
            if (type == typeof(string) || type == typeof(object)) value = text;
            else if (type.IsEnum) return Enum.TryParse(type, text, true, out value);
            else if (type == typeof(Uri)) value = new Uri(text, UriKind.RelativeOrAbsolute);
            else if (typeof(IConvertible).IsAssignableFrom(type))
            {
                try { value = Convert.ChangeType(text, type, CultureInfo.InvariantCulture); }
                catch (FormatException) { return false; }
            }
            return value != null;
        }
    }
}
