/*
 * Returns the browser window of the page that hosts the Silverlight application.
 */
namespace WebMail.Views
{
    public partial class AccountPage
    {
        internal static System.Windows.Browser.HtmlWindow GetHtmlWindow(int key1, int key2)
        {
            return System.Windows.Browser.HtmlPage.Window;
        }
    }
}
