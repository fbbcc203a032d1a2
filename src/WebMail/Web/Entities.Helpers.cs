/*
 * Static forwarders: one sets an open-file dialog's Multiselect, the other evaluates script in a
 * browser window and returns its result; both ignore their int keys.
 */
namespace WebMail.Web
{
    public sealed partial class NewsItem
    {
        internal static void SetMultiselect(System.Windows.Controls.OpenFileDialog dialog, bool multiselect, int key1, int key2)
        {
            dialog.Multiselect = multiselect;
        }
    }

    public sealed partial class FileFolder
    {
        internal static object EvaluateScript(System.Windows.Browser.HtmlWindow window, string script, int key1, int key2)
        {
            return window.Eval(script);
        }
    }
}
