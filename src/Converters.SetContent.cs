/*
 * Sets a content control's content; a UIElement is shown directly, other objects through
 * templates.
 */
namespace WebGarnetra
{
    public partial class Converters
    {
        internal static void SetContent(System.Windows.Controls.ContentControl control, object content, int key1, int key2)
        {
            control.Content = content;
        }
    }
}
