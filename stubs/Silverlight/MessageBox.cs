// Stand-in for Silverlight's MessageBox: prints the box and returns the answer the host queued (OK when none).
using System.Windows.Interop;

namespace System.Windows
{
    public enum MessageBoxButton { OK = 0, OKCancel = 1 }

    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }

    public sealed class MessageBox
    {
        private MessageBox() { }

        public static MessageBoxResult Show(string messageBoxText) => Show(messageBoxText, "", MessageBoxButton.OK);

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            SilverlightHost.Output.WriteLine("MessageBox: [" + caption + "] " + messageBoxText);
            return SilverlightHost.Answers.Count > 0 ? SilverlightHost.Answers.Dequeue() : MessageBoxResult.OK;
        }
    }
}
