/*
 * Code-behind for an inbox navigation page whose only work is building its XAML-declared layout
 * when it is constructed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WebMail.Views
{
    public partial class InboxPage : Page
    {
        public InboxPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
           
        }
    }
}
