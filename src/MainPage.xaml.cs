/*
 * Shell user control whose ContentFrame shows one page at a time. Four button click handlers each
 * point the frame at a different relative URI, and the frame's Navigated and NavigationFailed
 * handlers run no code. The frame holds the page being shown, so the clicks share no other state
 * and may come in any order.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Windows.Media.Effects;


namespace WebGarnetra
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
        }

        // 执行当目标页面导航成功时执行的代码
        private void ContentFrame_Navigated(object sender, NavigationEventArgs e)
        {
        }


        // 当发生导航错误时执行的代码
        private void ContentFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
        }

        private void GlxtClick(object sender, RoutedEventArgs e)
        {
            // Navigate loads the page that this relative URI resolves to into the frame, replacing
            // whatever page was shown before.
            ContentFrame.Navigate(new Uri("/Home", UriKind.Relative));
        }

        private void GgglClick(object sender, RoutedEventArgs e)
        {
            ContentFrame.Navigate(new Uri("/Views/Ggwj", UriKind.Relative));
        }

        private void HjglClick(object sender, RoutedEventArgs e)
        {
            ContentFrame.Navigate(new Uri("/Views/Grswtx", UriKind.Relative));
        }


        private void FlglClick(object sender, RoutedEventArgs e)
        {
            ContentFrame.Navigate(new Uri("/Views/Grxsl", UriKind.Relative));
        }

    }
}
