/*
 * Application entry object. The constructor hooks the startup and unhandled-exception events, then
 * loads App.xaml. On startup MainPage becomes the root visual. Uncaught exceptions are shown in an
 * ErrorWindow instead of ending the app, but only when no debugger is attached.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using System.Windows.Controls.Primitives;
using System.Security.Cryptography;
using System.Windows.Browser;
using WebGarnetra.ServiceReference_WebMail;
using WebMail.Web;

namespace WebGarnetra
{
    public class App : Application
    {
        private bool _contentLoaded;

        public App()
        {
            this.Startup += this.Application_Startup;
            this.UnhandledException += this.Application_UnhandledException;
            InitializeComponent();
        }       
      
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new WebGarnetra.MainPage();
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // With a debugger attached, the exception is left unhandled so it breaks into the
            // debugger instead of showing the window.
            if (!System.Diagnostics.Debugger.IsAttached)
            {

                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                e.Handled = true;
                ErrorWindow child = new ErrorWindow(e.ExceptionObject);
                child.Show();
            }
        }

    

        /// <summary>
        /// The _contentLoaded flag stops App.xaml from being loaded a second time if this is called
        /// again.
        /// </summary>
        public void InitializeComponent()
        {
            if (!_contentLoaded)
            {
                _contentLoaded = true;
                Application.LoadComponent(this, new Uri("WebGarnetra;component/App.xaml", UriKind.Relative));
             
            }
        }
    }
}
