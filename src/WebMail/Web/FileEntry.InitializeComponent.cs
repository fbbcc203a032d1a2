/*
 * Forwards to Application.LoadComponent; both int keys are ignored.
 */
namespace WebMail.Web
{
    public sealed partial class FileEntry
    {
        internal static void InitializeComponent(object component, System.Uri resourceLocator, int key1, int key2)
        {
            System.Windows.Application.LoadComponent(component, resourceLocator);
        }
    }
}
