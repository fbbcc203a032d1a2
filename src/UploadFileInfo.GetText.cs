/*
 * Returns the text currently shown by the given TextBlock.
 */
namespace WebGarnetra
{
    public partial class UploadFileInfo
    {
        internal static string GetText(System.Windows.Controls.TextBlock textBlock, int key1, int key2)
        {
            return textBlock.Text;
        }
    }
}
