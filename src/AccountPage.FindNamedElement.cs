namespace WebMail.Views
{
    public partial class AccountPage
    {
        // The pages' generated InitializeComponent looks their named elements up through here.
        internal static object FindNamedElement(System.Windows.FrameworkElement element, string name, int key1, int key2)
        {
            // Returns null when no element of that name is in the namescope.
            return element.FindName(name);
        }
    }
}
