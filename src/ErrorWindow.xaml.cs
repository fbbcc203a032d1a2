/*
 * Child dialog that fills one details text box from an exception, a failed address or a caller's
 * message and text, and closes with a true dialog result when OK is clicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WebGarnetra
{
    public partial class ErrorWindow : ChildWindow
    {
        public ErrorWindow(Exception e)
        {
            InitializeComponent();

            if (e != null)
            {
                // The message and the stack trace are separated by one blank line; a null
                // exception leaves the box as the XAML set it.
                detailsBox.Text = e.Message + Environment.NewLine + Environment.NewLine + e.StackTrace;
            }
        }

        public ErrorWindow(Uri uri)
        {
            InitializeComponent();

            if (uri != null)
            {
                // The text is a resource string, then the address, then a fixed suffix; a null
                // address leaves the box unchanged.
                detailsBox.Text = ResourceFile.Network + uri.ToString() + "！）" ;
            }
        }

        public ErrorWindow(string message, string details)
        {
            InitializeComponent();

            detailsBox.Text = message + Environment.NewLine + Environment.NewLine + details;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
