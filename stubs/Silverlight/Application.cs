// Stand-in for Silverlight 5's System.Windows.Application and the plug-in's SilverlightHost (not rebuilt: no drawing).
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Threading;

namespace System.Windows
{
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public sealed class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled) { ExceptionObject = ex; Handled = handled; }
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        public Application()
        {
            Current = this;
            Host = new SilverlightHost();
        }

        public static Application Current { get; private set; }
        public SilverlightHost Host { get; }
        public UIElement RootVisual { get; set; }

        public event StartupEventHandler Startup;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>Builds the component's tree from its XAML resource, found by file name in the component's assembly.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator.OriginalString);
        }

        // What the plug-in does: raise Startup once the application object exists.
        internal void OnStartup() => Startup?.Invoke(this, new StartupEventArgs());

        // What the plug-in does with an exception that reaches the UI thread: offer it to the application.
        internal bool OnUnhandledException(Exception ex)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(ex, false);
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }
    }
}

namespace System.Windows.Interop
{
    /// <summary>The plug-in. Besides Source, the members here are the host stand-in's handles: they start the application and queue a person's answers.</summary>
    public sealed class SilverlightHost
    {
        public Uri Source { get; set; }

        /// <summary>Answers the next MessageBox.Show returns (OK when empty).</summary>
        public static Queue<MessageBoxResult> Answers { get; } = new Queue<MessageBoxResult>();

        /// <summary>Files the next OpenFileDialog returns (none: the dialog is cancelled).</summary>
        public static Queue<FileInfo[]> Files { get; } = new Queue<FileInfo[]>();

        /// <summary>Where MessageBox and other plug-in output is printed.</summary>
        public static TextWriter Output { get; set; } = Console.Out;

        /// <summary>The ChildWindows that are open, the top one last.</summary>
        public static List<ChildWindow> Windows { get; } = new List<ChildWindow>();

        /// <summary>Creates the application (whose constructor makes it Current), raises Startup and runs the dispatcher until idle.</summary>
        public static Application Start(Type applicationType, Uri source)
        {
            Windows.Clear();
            Answers.Clear();
            Files.Clear();
            var dispatcher = Dispatcher.Install();
            Application app = null;
            dispatcher.Invoke(() =>
            {
                app = (Application)Activator.CreateInstance(applicationType);
                app.Host.Source = source;
                app.OnStartup();
            });
            dispatcher.RunUntilIdle();
            return app;
        }

        /// <summary>The elements named in this element's XAML namescope.</summary>
        public static IReadOnlyDictionary<string, object> NamedElements(FrameworkElement root) => XamlLoader.NameScopeOf(root);
    }
}
