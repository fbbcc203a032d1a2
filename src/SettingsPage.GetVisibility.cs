/*
 * Reads an element's Visibility, which in Silverlight is either Visible or Collapsed.
 */
namespace WebMail.Views
{
    public partial class SettingsPage
    {
        internal static System.Windows.Visibility GetVisibility(System.Windows.UIElement element, int key1, int key2)
        {
            return element.Visibility;
        }
    }
}
