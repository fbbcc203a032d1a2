/*
 * Fills the page's selection lists and grid from the shared domainContext. Three handlers with a
 * PropertyChangedEventArgs parameter rebuild the department and category combo boxes.
 * OnViewToggleMouseDown switches tab or panel visibility from the login state and the CategoryBox
 * selection, and OnSaveClick appends users to UserList, which ResultGrid shows. Each rebuild
 * clears a list before refilling it, so repeated calls do not stack entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WebGarnetra;
using WebMail.Web;

namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        private void PopulateMainCombo()
        {
            MainCombo.Items.Clear();
            // The first entry comes from a decoded string and is selected by default at the end of
            // this method; the year entries follow it.
            MainCombo.Items.Add(WebContext.DecodeStringD(533876448));

            // For a current year N, the two loops add N-10 through N-1 and then N through N+9:
            // twenty year entries, so the list holds twenty-one items in all.
            int year = DateTime.Now.Year;

            for (int i = 0; i < 10; i++)
            {
                MainCombo.Items.Add((year - 10 + i).ToString());
            }
            for (int i = 0; i < 10; i++)
            {
                MainCombo.Items.Add((year + i).ToString());
            }

            MainCombo.SelectedIndex = 0;
        }

        private void RefreshYhPanels(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            try
            {
                // The query is deferred, so each of the four foreach loops below runs it again
                // over domainContext.Users.
                var list = domainContext.Users.OrderBy(GetDepartmentPrefix).Select(GetDepartment);

                var departments = list.Distinct();
                ListCombo.Items.Clear();

                foreach (var s in departments)
                {
                    // Each combo box gets its own TextBlock because a WPF element can have only
                    // one logical parent, so one instance cannot be shared across lists.
                    TextBlock tb = new TextBlock();
                    tb.FontSize = 12;
                    tb.Text = s;
                    ListCombo.Items.Add(tb);
                }

                SummaryCombo.Items.Clear();

                foreach (var s in departments)
                {
                    TextBlock tb = new TextBlock();
                    tb.FontSize = 12;
                    tb.Text = s;
                    SummaryCombo.Items.Add(tb);
                }

                DepartmentComboBox.Items.Clear();

                foreach (var s in departments)
                {
                    TextBlock tb = new TextBlock();
                    tb.FontSize = 12;
                    tb.Text = s;
                    DepartmentComboBox.Items.Add(tb);
                }


                FilterComboBox.Items.Clear();

                foreach (var s in departments)
                {
                    TextBlock tb = new TextBlock();
                    tb.FontSize = 12;
                    tb.Text = s;
                    FilterComboBox.Items.Add(tb);
                }
            }
            catch { }
        }

        private void RefreshGyflFilterLists(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            try
            {
                // CategoryBox holds only the code text, while RecordCombo below also stores each
                // record's ID in DataContext so a selected item can be mapped back to its record.
                var list = domainContext.PublicClassifications.Where(HasCategoryCode).Select(GetCategoryCode);

                CategoryBox.Items.Clear();

                foreach (var s in list)
                {
                    TextBlock tb = new TextBlock();
                    tb.FontSize = 12;
                    tb.Text = s;

                    CategoryBox.Items.Add(tb);
                }
            }
            catch { }

            // A separate try block means a failure while filling CategoryBox does not stop
            // RecordCombo from being filled.
            try
            {
                var list = domainContext.PublicClassifications.Where(HasCategoryCode);

                RecordCombo.Items.Clear();

                foreach (var s in list)
                {
                    TextBlock tb = new TextBlock();
                    tb.FontSize = 12;
                    tb.Text = s.CategoryCode;
                    tb.DataContext = s.ID;
                    RecordCombo.Items.Add(tb);
                }
            }
            catch { }
        }

        private void RefreshGyflDetails(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            try
            {
                var list = domainContext.PublicClassifications.Where(HasCategoryCode);

                GyflCombo.Items.Clear();

                foreach (var s in list)
                {
                    TextBlock tb = new TextBlock();
                    tb.FontSize = 12;
                    tb.Text = s.CategoryCode;
                    tb.DataContext = s.ID;
                    GyflCombo.Items.Add(tb);
                }
            }
            catch { }

        }

        private void OnViewToggleMouseDown(object sender, MouseEventArgs e)
        {
            // The handler acts only on the first tab.
            if (MainTabs.SelectedIndex != 0)
            {
                return;
            }
            if (GlobalState.IsLogin == false)
            {
                // A user who is not logged in is switched to the tab at index 3 instead.
                MainTabs.SelectedIndex = 3;
                return;
            }
            if (CategoryBox.SelectedIndex >= 0)
            {
                ButtonPanel.Visibility = Visibility.Visible;
            }
            else
            {
                ButtonPanel.Visibility = Visibility.Collapsed;
            }
        }

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            try
            {
                IEnumerable<WebMail.Web.UserProfile> yhs;

                // Nothing is added until an entry in ListCombo is selected; otherwise the message
                // is shown and the method returns.
                if (ListCombo.SelectedIndex < 0)
                {
                    MessageBox.Show("您无权查看其他工作站的用户", "提示", MessageBoxButton.OK);
                    return;
                }
                // Users whose UserName is already in UserList are skipped. The check runs lazily
                // during the foreach after earlier Adds, so a name that appears twice in Users is
                // added only once, and pressing Save again adds no duplicates.
                yhs = domainContext.Users.Where(IsActiveInListCombo).Where(s => UserList.All(listed => listed.UserName != s.UserName));

                // The two radio buttons decide only the initial IsSelected value. If neither is
                // checked, no users are added, but the grid is still bound.
                if (IncludeAllRadio.IsChecked == true)
                {
                    foreach (var s in yhs)
                    {
                        WebGarnetra.UserProfile gs = new WebGarnetra.UserProfile();
                        gs.IsSelected = true;
                        gs.UserName = s.UserName;
                        gs.DisplayName = s.FullName;
                        UserList.Add(gs);

                    }
                }
                else if (PendingOnlyRadio.IsChecked == true)
                {
                    foreach (var s in yhs)
                    {
                        WebGarnetra.UserProfile gs = new WebGarnetra.UserProfile();
                        gs.IsSelected = false;
                        gs.UserName = s.UserName;
                        gs.DisplayName = s.FullName;
                        UserList.Add(gs);

                    }
                }
                ResultGrid.ItemsSource = UserList;
            }
            catch { }
        }
    }
}
