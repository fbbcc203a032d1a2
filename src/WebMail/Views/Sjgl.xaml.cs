/*
 * Code-behind for a navigation page, declared as MainPage2, that only loads its XAML content; its
 * navigation handler is empty, so arriving on the page starts no work.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Windows.Resources;
using System.Windows.Markup;
using System.ServiceModel.DomainServices.Client.ApplicationServices;

namespace WebMail.Views
{
    public partial class MainPage2 : Page
    {
        public MainPage2()
        {
            InitializeComponent();
        }

        // 当用户导航到此页面时执行。
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }
    }
}
