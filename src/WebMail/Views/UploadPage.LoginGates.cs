/*
 * Four mouse-click handlers guard tabs of MainTabs behind GlobalState.IsLogin. When the selected
 * index equals a handler's tab (0, 0, 1 or 2) and the user is not logged in, the handler shows a
 * message box built from WebContext decode calls and moves the selection to tab 3. All but
 * OnViewSupplierClick first detach three refresh handlers from domainContext.PropertyChanged, and
 * two of them also clear lists.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WebGarnetra;
using WebMail.Web;
using System.ServiceModel.DomainServices.Client;
using WebGarnetra.ServiceReference_WebMail;
using System.Windows.Browser;
using System.IO.IsolatedStorage;

namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        private void OnViewSupplierClick(object sender, MouseButtonEventArgs e)
        {
            // The check runs only when tab 0 is the current selection; on any other tab the click
            // does nothing.
            if (MainTabs.SelectedIndex == 0)
            {
                if (!GlobalState.IsLogin)
                {
                    MessageBox.Show(WebContext.DecodeStringE(1033692163), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                    // Tab 3 is the single redirect target used by every handler here.
                    MainTabs.SelectedIndex = 3;
                }
            }
        }

        private void OnRefreshClick(object sender, MouseButtonEventArgs e)
        {
            // Once detached, these refresh methods no longer run on domainContext property changes
            // until they are attached again.
            domainContext.PropertyChanged -= RefreshYhPanels;
            domainContext.PropertyChanged -= RefreshGyflFilterLists;
            domainContext.PropertyChanged -= RefreshGyflDetails;
            // These lists are cleared whatever the login state or the selected tab.
            FileListBox.Items.Clear();
            UserList.Clear();
            DepartmentList.Clear();
            if (MainTabs.SelectedIndex == 0)
            {
                if (!GlobalState.IsLogin)
                {
                    MessageBox.Show(WebContext.DecodeStringA(1598644855), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                    MainTabs.SelectedIndex = 3;
                }
            }
        }

        private void OnSearchDepartmentClick(object sender, MouseButtonEventArgs e)
        {
            domainContext.PropertyChanged -= RefreshYhPanels;
            domainContext.PropertyChanged -= RefreshGyflFilterLists;
            domainContext.PropertyChanged -= RefreshGyflDetails;
            UserList.Clear();
            DepartmentList.Clear();
            // This is the same login gate, applied to tab 1.
            if (MainTabs.SelectedIndex == 1)
            {
                if (!GlobalState.IsLogin)
                {
                    MessageBox.Show(WebContext.DecodeStringD(533876455), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                    MainTabs.SelectedIndex = 3;
                }
            }
        }

        private void OnExportClick(object sender, MouseButtonEventArgs e)
        {
            // Export clears no lists; it only detaches the handlers and gates tab 2.
            domainContext.PropertyChanged -= RefreshYhPanels;
            domainContext.PropertyChanged -= RefreshGyflFilterLists;
            domainContext.PropertyChanged -= RefreshGyflDetails;
            if (MainTabs.SelectedIndex == 2)
            {
                if (!GlobalState.IsLogin)
                {
                    MessageBox.Show(WebContext.DecodeStringE(1033692163), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                    MainTabs.SelectedIndex = 3;
                }
            }
        }
    }
}
