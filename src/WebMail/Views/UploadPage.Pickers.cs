/*
 * Event handlers that fill two grids of checkable entries from the user entities held by
 * domainContext: one grid lists department names, the other lists user profiles. InitializeData
 * creates the context and starts its loads, so the other handlers only see the entities that have
 * arrived by the time they run. The Upload handlers append entries not yet listed, the Load
 * handlers rebuild a list from scratch, and the Clear handlers empty it. Each handler ends by
 * setting the grid's ItemsSource to the shared list, and any failure inside a try block is
 * swallowed without feedback.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Linq;
using WebMail.Web;
using WebGarnetra;
using System.ServiceModel.DomainServices.Client;
using System.Collections;
using System.Collections.Generic;


namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        private void UploadDepartmentSelection(object sender, RoutedEventArgs e)
        {
            try
            {
                IEnumerable<string> query = null;

                // Without a department choice there is nothing to filter by, so the handler warns
                // and returns before building any query.
                if (DepartmentComboBox.SelectedIndex < 0)
                {
                    MessageBox.Show(WebContext.DecodeStringD(533876465), WebContext.DecodeStringD(533876391), MessageBoxButton.OK); return;
                }
                else
                {
                    // The query is deferred and runs during the foreach below, so the
                    // DepartmentList.All check also sees names added earlier in the same loop.
                    // Distinct removes repeats among users, and the All check drops names already
                    // in the grid. For example, with Sales already listed, users in Sales and
                    // Finance yield only Finance.
                    query = domainContext.Users.Where(IsInDepartmentCombo).Select(GetDepartment).Distinct().Where(td => DepartmentList.All(listed => listed.DepartmentName != td));
                }
                // The radio choice only sets the initial IsSelected flag. If neither radio is
                // checked, the query is never enumerated and nothing is added.
                if (SelectedDepartmentRadio.IsChecked == true)
                {
                    DepartmentInfo lm;
                    foreach (string td in query)
                    {
                        lm = new DepartmentInfo() { IsSelected = true, DepartmentName = td };
                        DepartmentList.Add(lm);
                    }
                }
                else if (UnselectedDepartmentRadio.IsChecked == true)
                {
                    DepartmentInfo lm;
                    foreach (string td in query)
                    {
                        lm = new DepartmentInfo() { IsSelected = false, DepartmentName = td };
                        DepartmentList.Add(lm);
                    }
                }
                DepartmentGrid.ItemsSource = DepartmentList;
            }
            catch
            {
            }
        }

        private void ClearDepartments(object sender, RoutedEventArgs e)
        {
            DepartmentList.Clear();
            DepartmentGrid.ItemsSource = DepartmentList;
        }

        private void LoadDepartmentsFromUsers(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list is emptied first, so no exclusion check is needed and every distinct
                // department name becomes one selected entry.
                DepartmentList.Clear();
                IEnumerable<string> query = domainContext.Users.Select(GetDepartment).Distinct();

                DepartmentInfo lm;
                foreach (string td in query)
                {
                    lm = new DepartmentInfo() { IsSelected = true, DepartmentName = td };
                    DepartmentList.Add(lm);
                }

                DepartmentGrid.ItemsSource = DepartmentList;
            }
            catch
            {
            }
        }

        private void LoadUsers(object sender, RoutedEventArgs e)
        {
            try
            {
                UserList.Clear();
                // Only users passing IsActiveUser are copied; FullName becomes DisplayName and
                // every entry starts selected.
                IEnumerable<WebMail.Web.UserProfile> query = domainContext.Users.Where(IsActiveUser);

                WebGarnetra.UserProfile lyh;
                foreach (WebMail.Web.UserProfile td in query)
                {
                    lyh = new WebGarnetra.UserProfile() { IsSelected = true, UserName = td.UserName, DisplayName = td.FullName };
                    UserList.Add(lyh);
                }

                ApplicantGrid.ItemsSource = UserList;
            }
            catch
            {
            }
        }

        private void UploadUserSelection(object sender, RoutedEventArgs e)
        {
            try
            {
                IEnumerable<WebMail.Web.UserProfile> query;
                if (FilterComboBox.SelectedIndex < 0)
                {
                    MessageBox.Show(WebContext.DecodeStringB(946443866), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                    return;
                }
                else
                {
                    // Duplicates are judged by UserName only. Because the query is lazy and has no
                    // Distinct, two loaded users sharing a UserName still give one entry: the
                    // first is added before the second is tested.
                    query = domainContext.Users.Where(IsActiveInFilterCombo).Where(td => UserList.All(listed => listed.UserName != td.UserName));
                }
                if (SelectedUserRadio.IsChecked == true)
                {
                    WebGarnetra.UserProfile lyh;

                    foreach (WebMail.Web.UserProfile td in query)
                    {
                        lyh = new WebGarnetra.UserProfile() { IsSelected = true, UserName = td.UserName, DisplayName = td.FullName };

                        UserList.Add(lyh);
                    }
                }
                else if (UnselectedUserRadio.IsChecked == true)
                {
                    WebGarnetra.UserProfile lyh;
                    foreach (WebMail.Web.UserProfile td in query)
                    {
                        lyh = new WebGarnetra.UserProfile() { IsSelected = false, UserName = td.UserName, DisplayName = td.FullName };

                        UserList.Add(lyh);
                    }
                }

                ApplicantGrid.ItemsSource = UserList;
            }
            catch
            {
            }
        }

        private void ClearUsers(object sender, RoutedEventArgs e)
        {
            UserList.Clear();
            ApplicantGrid.ItemsSource = UserList;
        }

        private void InitializeData(object sender, RoutedEventArgs e)
        {
            // A new context replaces the previous one, so the entities it had loaded are no longer
            // seen by the other handlers.
            domainContext = new ZxbgDomainContext();
            domainContext.Load(domainContext.GetBmsQuery());

            domainContext.Load(domainContext.GetGyflsQuery());
            domainContext.Load(domainContext.GetGyzyfbsQuery());
            // DomainContext.Load is asynchronous, so the message below can appear before these
            // loads finish, and handlers run too early find few or no users.
            domainContext.Load(domainContext.GetYhsQuery());

            MessageBox.Show(WebContext.DecodeStringB(946443869), WebContext.DecodeStringB(946443868), MessageBoxButton.OK);
        }
    }
}
