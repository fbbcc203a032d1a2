/*
 * Code-behind for an account navigation page. The constructor builds the XAML-declared layout, and
 * OnNavigatedTo runs no code when the page is reached.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Windows.Threading;

namespace WebMail.Views
{
    public partial class AccountPage : Page
    {
        public AccountPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
           
        }
    }
}
