/*
 * Shows a message box and returns which button was pressed; the two int keys go unused.
 */
namespace WebMail.Web
{
    using System.Windows;

    public sealed partial class UserMessage
    {
        internal static MessageBoxResult ShowMessageBox(string text, string caption, MessageBoxButton button, int key1, int key2)
        {
            return MessageBox.Show(text, caption, button);
        }
    }
}
