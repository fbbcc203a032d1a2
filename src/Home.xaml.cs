/*
 * Code-behind for the Home page in the WebGarnetra namespace. Construction builds its XAML layout,
 * and arriving at the page runs no extra code.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace WebGarnetra
{
    public partial class Home : Page
    {
        public Home()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {

        }
    }
}
