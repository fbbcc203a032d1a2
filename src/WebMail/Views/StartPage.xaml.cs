/*
 * Start page code-behind that builds its XAML-defined content in the constructor and does nothing
 * extra when navigated to.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;

namespace WebMail.Views
{
    public partial class StartPage : Page
    {
        public StartPage()
        {
            InitializeComponent();
        }

        // 当用户导航到此页面时执行。
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }
    }
}
