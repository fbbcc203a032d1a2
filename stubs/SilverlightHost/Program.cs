// Stand-in for the browser plug-in: loads WebGarnetra, sets Host.Source, creates WebGarnetra.App, raises Startup,
// then takes a person's input as typed commands (one a line) and prints what changed after each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace PluginHost
{
    public sealed class HostSession
    {
        private const string Help = @"click NAME               raise Click on the button (or menu item) named NAME
type NAME TEXT           set Text of a TextBox, or Password of a PasswordBox
select NAME INDEX        set SelectedIndex of a ComboBox, ListBox, TabControl or DataGrid, or the page of a DataPager
check NAME [false]       set IsChecked of a RadioButton or CheckBox
press NAME               raise MouseLeftButtonDown on the element named NAME
navigate URI             what the browser's address bar does: navigate the main Frame (deep link)
file PATH...             the next OpenFileDialog returns these files
answer OK|Cancel         the next MessageBox returns this
show [NAME]              print an element (text, content, items, selection, visibility), or every named one";

        private readonly TextWriter _output;

        public HostSession(string server, TextWriter output)
        {
            _output = output;
            SilverlightHost.Output = output;
            Type appType = Assembly.Load("WebGarnetra").GetType("WebGarnetra.App", true);
            App = Run(() => SilverlightHost.Start(appType, new Uri(new Uri(server), "ClientBin/WebGarnetra.xap")));
        }

        public Application App { get; }

        /// <summary>The page shown in the main Frame.</summary>
        public FrameworkElement Page => MainFrame?.Content as FrameworkElement;

        private Frame MainFrame =>
            SilverlightHost.NamedElements(App?.RootVisual as FrameworkElement).Values.OfType<Frame>().FirstOrDefault();

        /// <summary>NAME in the open ChildWindow first, then the page in the Frame, then the RootVisual.</summary>
        public object Find(string name) =>
            Scopes().Select(s => s.TryGetValue(name, out object e) ? e : null).FirstOrDefault(e => e != null);

        private IEnumerable<IReadOnlyDictionary<string, object>> Scopes()
        {
            var windows = SilverlightHost.Windows;
            for (int i = windows.Count - 1; i >= 0; i--) yield return SilverlightHost.NamedElements(windows[i]);
            yield return SilverlightHost.NamedElements(Page);
            yield return SilverlightHost.NamedElements(App.RootVisual as FrameworkElement);
        }

        /// <summary>Runs one command as a person gives it, runs the dispatcher until idle, and prints what changed.</summary>
        public void Execute(string line)
        {
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            Dictionary<string, string> before = Snapshot();
            Run(() => { Command(words); return 0; });
            foreach (KeyValuePair<string, string> entry in Snapshot())
                if (!before.TryGetValue(entry.Key, out string old) || old != entry.Value) _output.WriteLine("  " + entry.Value);
            foreach (string gone in before.Keys.Where(k => k.StartsWith("[")).Except(Snapshot().Keys)) _output.WriteLine("  closed " + before[gone]);
        }

        private void Command(string[] words)
        {
            string verb = words[0], name = words.Length > 1 ? words[1] : null, rest = words.Length > 2 ? words[2] : "";
            Dispatcher dispatcher = Dispatcher.Current;
            switch (verb)
            {
                case "show":
                    if (name == null)
                        foreach (string entry in Snapshot().Values) _output.WriteLine(entry);
                    else
                        _output.WriteLine(Describe(name, Element(name)));
                    return;
                case "answer":
                    SilverlightHost.Answers.Enqueue(Enum.Parse<MessageBoxResult>(name, true));
                    return;
                case "file":
                    SilverlightHost.Files.Enqueue(words.Skip(1).SelectMany(w => w.Split(' ', StringSplitOptions.RemoveEmptyEntries)).Select(p => new FileInfo(p)).ToArray());
                    return;
                case "navigate":
                    dispatcher.Invoke(() => MainFrame.Navigate(new Uri(name, UriKind.RelativeOrAbsolute)));
                    return;
            }
            if (!new[] { "click", "press", "type", "select", "check" }.Contains(verb))
                throw new InvalidOperationException("unknown command; the commands are:\n" + Help);
            object element = Element(name);
            if (element is Control control && !control.IsEnabled) throw new InvalidOperationException(name + " is disabled");
            switch (verb)
            {
                case "click": dispatcher.Invoke(() => Call(element, "OnClick")); break;
                case "press": dispatcher.Invoke(() => Call(element, "OnMouseLeftButtonDown")); break;
                case "type": dispatcher.Invoke(() => Set(element, element.GetType().GetProperty("Password") != null ? "Password" : "Text", rest)); break;
                case "select" when element is TreeView tree:
                    dispatcher.Invoke(() => TreeItems(tree).ElementAt(int.Parse(rest)).IsSelected = true);
                    break;
                case "select" when element is DataPager pager: dispatcher.Invoke(() => pager.PageIndex = int.Parse(rest)); break;
                case "select": dispatcher.Invoke(() => Set(element, "SelectedIndex", int.Parse(rest))); break;
                case "check": dispatcher.Invoke(() => Set(element, "IsChecked", (bool?)(rest != "false"))); break;
            }
        }

        // A tree's items, depth first: what `select TREE INDEX` counts.
        private static IEnumerable<TreeViewItem> TreeItems(ItemsControl parent) =>
            parent.Items.OfType<TreeViewItem>().SelectMany(item => TreeItems(item).Prepend(item));

        private object Element(string name) => (name == null ? null : Find(name)) ?? throw new InvalidOperationException("no element named " + name);

        private static void Call(object element, string method)
        {
            MethodInfo info = element.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?? throw new InvalidOperationException(element.GetType().Name + " has no " + method);
            info.Invoke(element, info.GetParameters().Select(p => Activator.CreateInstance(p.ParameterType)).ToArray());
        }

        private static void Set(object element, string property, object value)
        {
            PropertyInfo info = element.GetType().GetProperty(property) ?? throw new InvalidOperationException(element.GetType().Name + " has no " + property);
            info.SetValue(element, value);
        }

        private T Run<T>(Func<T> action)
        {
            try
            {
                T result = action();
                Dispatcher.Current.RunUntilIdle();
                return result;
            }
            catch (Exception ex)
            {
                Exception shown = ex is TargetInvocationException { InnerException: not null } ? ex.InnerException : ex;
                _output.WriteLine("Error: " + shown.Message);
                return default;
            }
        }

        private Dictionary<string, string> Snapshot()
        {
            var entries = new Dictionary<string, string>();
            if (App == null) return entries;
            foreach (ChildWindow window in SilverlightHost.Windows) entries["[window]" + window.GetHashCode()] = "window " + window.GetType().FullName;
            if (Page != null) entries["[page]"] = "page " + Page.GetType().FullName;
            int scope = 0;
            foreach (IReadOnlyDictionary<string, object> names in Scopes().Reverse())
            {
                scope++;
                foreach (KeyValuePair<string, object> named in names) entries[scope + "/" + named.Key] = Describe(named.Key, named.Value);
            }
            return entries;
        }

        private static string Describe(string name, object element)
        {
            var text = new List<string> { name + " (" + element.GetType().Name + ")" };
            foreach (string property in new[] { "Text", "Password", "Content", "Header", "IsChecked", "SelectedIndex", "PageIndex", "Source", "Visibility", "IsEnabled" })
            {
                PropertyInfo info = element.GetType().GetProperty(property);
                if (info == null || info.GetIndexParameters().Length > 0) continue;
                object value = info.GetValue(element);
                if (value == null || value is Visibility.Visible || true.Equals(value) && property == "IsEnabled") continue;
                text.Add(property + "=" + Format(value));
            }
            if (element.GetType().GetProperty("Items")?.GetValue(element) is IEnumerable items)
                text.Add("Items=[" + string.Join(", ", items.Cast<object>().Select(Format)) + "]");
            if (element.GetType().GetProperty("ItemsSource")?.GetValue(element) is IEnumerable rows)
                text.Add("Rows=" + rows.Cast<object>().Count());
            return string.Join(" ", text);
        }

        private static string Format(object value) => value switch
        {
            string s => "\"" + s + "\"",
            TextBlock block => "\"" + block.Text + "\"",
            ContentControl control when control.Content is string s => "\"" + s + "\"",
            WriteableBitmap picture => "picture \"" + string.Concat(Texts(picture.Element)) + "\"",
            BitmapImage image => image.UriSource?.ToString(),
            _ when value.GetType().IsPrimitive || value is Enum || value is Uri => value.ToString(),
            _ => value.GetType().FullName,
        };

        // What a person reads in a picture drawn from elements: its text.
        private static IEnumerable<string> Texts(UIElement element) => element switch
        {
            TextBlock block => new[] { block.Text },
            Panel panel => panel.Children.SelectMany(Texts),
            _ => Enumerable.Empty<string>(),
        };

        public static void Main(string[] args)
        {
            int at = Array.IndexOf(args, "--server");
            string server = at >= 0 && at + 1 < args.Length ? args[at + 1] : "http://127.0.0.1:5080/";
            var session = new HostSession(server, Console.Out);
            Console.WriteLine("WebGarnetra started; commands:\n" + Help);
            string line;
            while ((line = Console.ReadLine()) != null) session.Execute(line);
        }
    }
}
