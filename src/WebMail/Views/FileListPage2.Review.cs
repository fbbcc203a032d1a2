/*
 * Lets a user delete, approve or reject a selected upload record, and switches the file grid
 * between approved, rejected and pending records. The delete and review handlers read the selected
 * FileRecord from fileGrid. They find the matching UploadedFile2 entities in
 * domainContext.PublicAllocations through a filter object's Matches predicate, then change or
 * remove them and call SubmitChanges. The three filter views share one pattern: recolour three
 * buttons, clear data_zysh, data_bt and the detail labels, then pass a subset of
 * currentPageRecords to LoadFileList. Every handler depends on domainContext already holding data,
 * which LoadData and OnPageLoaded request asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.ComponentModel;

using WebGarnetra;
using WebMail.Web;
namespace WebMail.Views
{
    public partial class FileListPage2 : Page
    {
        /// <summary>
        /// Deletes the upload record behind the selected fileGrid row, but only for the one user
        /// name checked below; a user who is not logged in gets the same refusal message as any
        /// other user. The delete path runs only while FileListBox is empty, and it resets the
        /// detail labels before touching any data.
        /// </summary>
        private void DeleteSelected(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalState.IsLogin)
                {
                    MessageBox.Show(WebContext.DecodeStringD(533876443), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                }
                else if (GlobalState.UserName == WebContext.DecodeStringA(1598644793))
                {
                    DeleteFilter filter = new DeleteFilter();
                    if (FileListBox.Items.Count > 0)
                    {
                        MessageBox.Show(WebContext.DecodeStringC(799788123), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                    }
                    else
                    {
                        MailHistoryDataGrid.ItemsSource = null;
                        CountLabel.Text = WebContext.DecodeStringB(946443804);
                        ReportBodyText.Text = WebContext.DecodeStringA(1598644806);
                        FileListBox.Items.Clear();
                        ReportTitleText.Text = WebContext.DecodeStringD(533876392);
                        BtLabel.Text = WebContext.DecodeStringE(1033692222);

                        // With no selection the cast yields null, so selected.Id throws and the
                        // catch shows the exception message before anything is removed.
                        FileRecord selected = (FileRecord)fileGrid.SelectedItem;
                        filter.MessageId = selected.Id;
                        // Where is deferred, so filter.MessageId must be set before First below
                        // enumerates the query; with no match First throws after the row has
                        // already left data_zysh and the grid.
                        IEnumerable<UploadedFile2> _gyzyfbs = domainContext.PublicAllocations.Where(filter.Matches);
                        data_zysh.Remove(selected);

                        // Nulling ItemsSource first forces the grid to rebind to data_zysh, so the
                        // removed row disappears.
                        fileGrid.ItemsSource = null;
                        fileGrid.ItemsSource = data_zysh;
                        domainContext.PublicAllocations.Remove(_gyzyfbs.First());
                        // The Remove above only changes the local domainContext; SubmitChanges is
                        // what sends the deletion to the server.
                        domainContext.SubmitChanges();
                        MessageBox.Show(WebContext.DecodeStringD(533876436), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                    }
                }
                else
                {
                    MessageBox.Show(WebContext.DecodeStringD(533876443), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Records a review decision for the selected row. It checks the selection, the user's
        /// folder rights and the current folder, and asks before overwriting an earlier approver.
        /// It then marks the matching UploadedFile2 entities as reviewed or not and submits.
        /// </summary>
        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            try
            {
                AltMessageIdFilter filter = new AltMessageIdFilter();
                if (fileGrid.SelectedIndex < 0)
                {
                    MessageBox.Show(WebContext.DecodeStringA(1598644798), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                    return;
                }

                // userToken joins the trimmed user name, a separator string and the trimmed
                // display name. folderNames is a '|' separated list, e.g. "a|b" splits into "a"
                // and "b". Access is granted when the token equals one entry or IsOwnDepartment
                // accepts any entry.
                string userToken = GlobalState.UserName.Trim() + WebContext.DecodeStringC(799788048) + GlobalState.DisplayName.Trim();
                IEnumerable<string> matchedNames = folderNames.Split('|').Where(IsOwnDepartment);
                bool hasMatch = matchedNames.Count() > 0;

                if (!folderNames.Split('|').Contains(userToken.Trim()) && !hasMatch)
                {
                    MessageBox.Show(WebContext.DecodeStringB(946443873), WebContext.DecodeStringB(946443872), MessageBoxButton.OK);
                    return;
                }

                // Apart from the user name that DeleteSelected also checks, a user may only review
                // while currentFolder is empty or equals their own user name.
                if (GlobalState.UserName != WebContext.DecodeStringA(1598644793)
                    && currentFolder != GlobalState.UserName
                    && currentFolder != string.Empty)
                {
                    MessageBox.Show(WebContext.DecodeStringA(1598644799), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                    return;
                }

                FileRecord gyzshnew = (FileRecord)fileGrid.SelectedItem;
                // A non-null ApproverName means the row was reviewed before; choosing Cancel
                // leaves the row and its entities unchanged.
                if (gyzshnew.ApproverName != null)
                {
                    if (MessageBox.Show(WebContext.DecodeStringA(1598644796), WebContext.DecodeStringA(1598644808), MessageBoxButton.OKCancel) != MessageBoxResult.OK)
                    {
                        return;
                    }
                }

                #region 更新表 gyzyfb
                filter.AltMessageId = gyzshnew.Id;
                IEnumerable<UploadedFile2> _gyzyfbs = domainContext.PublicAllocations.Where(filter.Matches);

                // AllRadioButton decides the outcome: checked marks the row and all matching
                // entities approved, unchecked marks them not approved, and each entity records
                // the current user as reviewer either way.
                bool shzt = false;
                gyzshnew.IsApproved = false;
                if (AllRadioButton.IsChecked.Value)
                {
                    shzt = true;
                    gyzshnew.IsApproved = true;
                }
                foreach (var v in _gyzyfbs)
                {
                    v.IsReviewed = shzt;
                    v.ReviewerName = GlobalState.UserName;
                }
                #endregion

                if (shzt)
                {
                    CountLabel.Text = WebContext.DecodeStringB(946443875);
                }
                else
                {
                    CountLabel.Text = WebContext.DecodeStringD(533876442);
                }

                // IsLoggedInUser picks the current account from the loaded Users; if none matches,
                // ApproverName keeps its old value while the review flags are still submitted.
                var _yh = domainContext.Users.Where(IsLoggedInUser);

                if (_yh.Count() > 0)
                {
                    // Each First() call re-runs the deferred Where over Users, so the name shown
                    // and the name stored come from the same first match.
                    ReportBodyText.Text = WebContext.DecodeStringC(799788120) + _yh.First().UserName.Trim() + WebContext.DecodeStringC(799788121) + _yh.First().FullName.Trim() + WebContext.DecodeStringC(799788126);
                    gyzshnew.ApproverName = _yh.First().UserName.Trim();
                }

                // One SubmitChanges saves both the updated entities and, when it was set, the new
                // ApproverName.
                domainContext.SubmitChanges();
                MessageBox.Show(WebContext.DecodeStringB(946443874), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the user name of the selected MailDataGrid row in ReportTitleText. With no
        /// selection, or an item that is not a User, the cast or the property access throws, and
        /// the catch shows a fixed text instead.
        /// </summary>
        private void ShowPreview(object sender, MouseButtonEventArgs e)
        {
            try
            {
                User sqsyyh1 = (User)MailDataGrid.SelectedItem;

                ReportTitleText.Text = WebContext.DecodeStringB(946443877) + sqsyyh1.UserName;
            }
            catch
            {
                ReportTitleText.Text = WebContext.DecodeStringE(1033692222);
            }
        }

        /// <summary>
        /// Shows only approved records. It recolours the three buttons, empties both local lists
        /// and the detail labels, then loads the IsApproved subset of currentPageRecords. It leaves
        /// the grid unbound when that subset is empty. Any exception is swallowed, so the page can
        /// stay partly cleared.
        /// </summary>
        private void ResetView(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each of the three filter views passes different number pairs to GetStatusColor,
                // so the three buttons change colour whenever the view changes.
                MailSendButton.Foreground = new SolidColorBrush(aaConvert.GetStatusColor(540, 543));
                CancelButton.Foreground = new SolidColorBrush(aaConvert.GetStatusColor(53, 55));
                CancelButton2.Foreground = new SolidColorBrush(aaConvert.GetStatusColor(871, 869));

                fileGrid.ItemsSource = null;
                data_zysh.Clear();
                data_bt.Clear();
                MailHistoryDataGrid.ItemsSource = null;

                CountLabel.Text = WebContext.DecodeStringB(946443804);
                ReportBodyText.Text = WebContext.DecodeStringA(1598644806);
                FileListBox.Items.Clear();
                ReportTitleText.Text = WebContext.DecodeStringD(533876392);
                BtLabel.Text = WebContext.DecodeStringE(1033692222);
                IEnumerable<UploadedFile2> gyzyfb1;
                // Count() enumerates currentPageRecords, and Where builds a deferred query, so
                // LoadFileList receives a lazy filter over currentPageRecords rather than a list.
                if (currentPageRecords.Count() > 0)
                {
                    gyzyfb1 = currentPageRecords.Where(IsApproved);
                    if (gyzyfb1.Count() > 0)
                    {
                        LoadFileList(checkedCount, gyzyfb1, searchKeyword);
                    }
                    else
                        fileGrid.ItemsSource = null;
                }
                else
                {
                    fileGrid.ItemsSource = null;
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Follows the same steps as ResetView, but loads IsRejected records and assigns the label
        /// texts in a different order. Unlike ResetView, it calls LoadFileList even when the
        /// filtered subset is empty.
        /// </summary>
        private void ClearAndShowPending(object sender, RoutedEventArgs e)
        {
            try
            {
                MailSendButton.Foreground = new SolidColorBrush(aaConvert.GetStatusColor(41, 43));
                CancelButton.Foreground = new SolidColorBrush(aaConvert.GetStatusColor(500, 503));
                CancelButton2.Foreground = new SolidColorBrush(aaConvert.GetStatusColor(802, 800));

                fileGrid.ItemsSource = null;
                data_zysh.Clear();
                data_bt.Clear();
                MailHistoryDataGrid.ItemsSource = null;

                CountLabel.Text = WebContext.DecodeStringD(533876392);
                ReportBodyText.Text = WebContext.DecodeStringE(1033692222);
                FileListBox.Items.Clear();
                ReportTitleText.Text = WebContext.DecodeStringA(1598644806);
                BtLabel.Text = WebContext.DecodeStringC(799788071);
                IEnumerable<UploadedFile2> gyzyfb1;
                if (currentPageRecords.Count() > 0)
                {
                    gyzyfb1 = currentPageRecords.Where(IsRejected);

                    LoadFileList(checkedCount, gyzyfb1, searchKeyword);
                }
                else
                {
                    fileGrid.ItemsSource = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Follows the same steps again with IsPending records and another label order;
        /// LoadFileList is also called when the subset is empty.
        /// </summary>
        private void ClearAndShowActive(object sender, RoutedEventArgs e)
        {
            try
            {
                MailSendButton.Foreground = new SolidColorBrush(aaConvert.GetStatusColor(320, 322));
                CancelButton.Foreground = new SolidColorBrush(aaConvert.GetStatusColor(88, 90));
                CancelButton2.Foreground = new SolidColorBrush(aaConvert.GetStatusColor(534, 533));

                fileGrid.ItemsSource = null;
                data_zysh.Clear();
                data_bt.Clear();
                MailHistoryDataGrid.ItemsSource = null;

                CountLabel.Text = WebContext.DecodeStringA(1598644806);
                ReportBodyText.Text = WebContext.DecodeStringC(799788071);
                FileListBox.Items.Clear();
                ReportTitleText.Text = WebContext.DecodeStringE(1033692222);
                BtLabel.Text = WebContext.DecodeStringB(946443804);
                IEnumerable<UploadedFile2> gyzyfb1;
                if (currentPageRecords.Count() > 0)
                {
                    gyzyfb1 = currentPageRecords.Where(IsPending);

                    LoadFileList(checkedCount, gyzyfb1, searchKeyword);
                }
                else
                {
                    fileGrid.ItemsSource = null;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs when the Users load started in OnPageLoaded completes, so ReloadPagedYhs works on
        /// the freshly loaded Users before the status text is replaced.
        /// </summary>
        void OnDataLoaded(object sender, EventArgs e)
        {
            ReloadPagedYhs();

            DetailBodyText.Text = WebContext.DecodeStringE(1033692250);
        }

        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                DetailBodyText.Text = WebContext.DecodeStringE(1033692251);

                // Clearing Users first leaves only the accounts this load returns. The handler is
                // attached to the load operation that Load returns, and that operation completes
                // later.
                domainContext.Users.Clear();
                domainContext.Load(domainContext.GetYhsQuery()).Completed += OnDataLoaded;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces domainContext with a new instance and requests four entity sets. Load returns
        /// at once, so the message appears before the data has arrived. Unsaved changes in the
        /// previous context are no longer reachable from this page.
        /// </summary>
        private void LoadData(object sender, RoutedEventArgs e)
        {
            domainContext = new ZxbgDomainContext();
            domainContext.Load(domainContext.GetBmsQuery());
            domainContext.Load(domainContext.GetGyflsQuery());
            domainContext.Load(domainContext.GetGyzyfbsQuery());
            domainContext.Load(domainContext.GetYhsQuery());

            MessageBox.Show(WebContext.DecodeStringB(946443869), WebContext.DecodeStringB(946443868), MessageBoxButton.OK);
        }
    }
}
