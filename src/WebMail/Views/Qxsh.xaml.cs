/*
 * Handles review, deletion, paging and tab-access events for a grid of UserProfile records
 * (ItemDataGrid) backed by the shared domainContext. Most handlers first detach RebuildPageView
 * from domainContext.PropertyChanged, so their own edits and page moves do not trigger that
 * rebuild. The four paging handlers change the shared pageIndex and leave the reload to
 * ReloadPagedYhs. The delete and list-loading handlers instead query domainContext.Users
 * themselves, using a filter, Skip and Take by pageSize, and then set the four navigation buttons
 * from pageIndex and a page count.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Linq;



using System.ServiceModel.DomainServices.Client;
using System.ComponentModel;
using System.ServiceModel.DomainServices.Client.ApplicationServices;





using WebMail.Web;
using WebGarnetra;
using UserProfile = WebMail.Web.UserProfile;
namespace WebMail.Views
{
    public partial class FileListPage2 : Page
    {
        //审核勾选：勾选为通过审核，取消为撤销审核
        private void OnReviewToggled(object sender, RoutedEventArgs e)
        {
            // Any exception lands in the catch below. For example, with no selected row xshxx is
            // null and reading Permission throws.
            try
            {
                domainContext.PropertyChanged -= RebuildPageView;
                UserProfile xshxx = (UserProfile)ItemDataGrid.SelectedItem;
                CheckBox ipCheckBox = (CheckBox)sender;
                // When the current user's rights equal the selected record's Permission, the
                // record is not changed and only a message is shown. The checkbox is then reset
                // below to the record's existing IsActive.
                if (GlobalState.UserRights == xshxx.Permission)
                {
                    MessageBox.Show(WebContext.DecodeStringC(799788096), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                }
                else
                {
                    // IsChecked is a nullable bool, so an indeterminate checkbox makes .Value
                    // throw, which ends in the catch.
                    if (ipCheckBox.IsChecked.Value)
                    {
                        // Both branches stamp the same audit fields. UserName "u1" and DisplayName
                        // "Reviewer" give ApprovedBy "u1/Reviewer".
                        xshxx.IsActive = true;
                        xshxx.ApprovedDate = DateTime.Now;
                        xshxx.ApprovedBy = GlobalState.UserName + "/" + GlobalState.DisplayName;
                    }
                    else
                    {
                        xshxx.IsActive = false;
                        xshxx.ApprovedDate = DateTime.Now;
                        xshxx.ApprovedBy = GlobalState.UserName + "/" + GlobalState.DisplayName;
                    }
                    // In RIA Services SubmitChanges starts an asynchronous submit, so the checkbox
                    // sync below runs without waiting for the server's answer.
                    domainContext.SubmitChanges();
                }

                //勾选状态与审核状态保持一致
                if (xshxx.IsActive == true)
                {
                    ipCheckBox.IsChecked = true;
                }
                else
                {
                    ipCheckBox.IsChecked = false;
                }
            }
            catch
            {
                // One generic message covers every failure in this handler, whatever its cause.
                MessageBox.Show("出错了，请退出程序，重新执行该操作审核操作！", "error", MessageBoxButton.OK);
            }
        }

        private void OnUnusedClick(object sender, RoutedEventArgs e)
        {

        }

        //删除按钮
        private void OnDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                domainContext.PropertyChanged -= RebuildPageView;
                UserProfile shuv = (UserProfile)ItemDataGrid.SelectedItem;

                // Rights "1" are refused before any confirmation is shown or anything is removed.
                if (GlobalState.UserRights == "1")
                {
                    MessageBox.Show("没有权限操作删除功能！", "提示", MessageBoxButton.OK);
                    return;
                }

                MessageBoxResult result = MessageBox.Show("您的权限角色为“1”上传员!您要删除该行吗？", "警告!", MessageBoxButton.OKCancel);
                if (result == MessageBoxResult.OK)
                {
                    // The entity is removed from the client-side Users set, and SubmitChanges
                    // sends that removal. The success message follows at once, without waiting for
                    // the submit to finish.
                    domainContext.Users.Remove(shuv);
                    domainContext.SubmitChanges();
                    MessageBox.Show("您的操作已经成功执行！", "提示", MessageBoxButton.OK);
                    try
                    {
                        // After a delete the view returns to the first page. With pageIndex 0,
                        // Skip(pageSize * 0) skips nothing, so the grid shows the first pageSize
                        // users that pass IsNotAdmin.
                        pageIndex = 0;
                        CurrentPageItems = domainContext.Users.Where(IsNotAdmin).Skip(pageSize * pageIndex).Take(pageSize);
                        ItemDataGrid.ItemsSource = CurrentPageItems;
                        // Selecting row 0 gives later handlers that read SelectedItem a record to
                        // work on.
                        ItemDataGrid.SelectedIndex = 0;

                        // All four buttons are enabled first and then narrowed. If GetYhPageCount
                        // returns 1, index 0 is both the first and the last page, so all four end
                        // up disabled.
                        NextButton.IsEnabled = true;
                        ApproveButton.IsEnabled = true;
                        RefreshButton.IsEnabled = true;
                        PreviousButton.IsEnabled = true;
                        //********************************
                        //列表页尾判断（根据页号决定按钮是否启用）
                        if (pageIndex == 0)
                        {
                            ApproveButton.IsEnabled = false;
                            RefreshButton.IsEnabled = false;
                        }

                        if (pageIndex == GetYhPageCount() - 1)
                        {
                            PreviousButton.IsEnabled = false;
                            NextButton.IsEnabled = false;
                        }
                        //*******************************************
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {

            }
        }

        //列表行刷新事件
        private void OnRowLoaded(object sender, DataGridRowEventArgs e)
        {

        }

        private void OnFirstPageLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same load-and-button pattern as after a delete, but filtered by
                // IsActiveNonAdmin, with CountPagesByStatus deciding the last-page test.
                pageIndex = 0;
                CurrentPageItems = domainContext.Users.Where(IsActiveNonAdmin).Skip(pageSize * pageIndex).Take(pageSize);
                ItemDataGrid.ItemsSource = CurrentPageItems;
                ItemDataGrid.SelectedIndex = 0;

                NextButton.IsEnabled = true;
                ApproveButton.IsEnabled = true;
                RefreshButton.IsEnabled = true;
                PreviousButton.IsEnabled = true;
                //********************************
                //列表页尾判断（根据页号决定按钮是否启用）
                if (pageIndex == 0)
                {
                    ApproveButton.IsEnabled = false;
                    RefreshButton.IsEnabled = false;
                }

                // The last-page test compares against the count minus one. With 4 pages, only
                // index 3 disables PreviousButton and NextButton.
                if (pageIndex == CountPagesByStatus() - 1)
                {
                    PreviousButton.IsEnabled = false;
                    NextButton.IsEnabled = false;
                }
                //*******************************************
            }
            catch
            {

            }
        }

        private void OnLastPageLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same pattern again, filtered by IsInactiveNonAdmin, with CountPagesByArea used
                // for the last-page test.
                pageIndex = 0;
                CurrentPageItems = domainContext.Users.Where(IsInactiveNonAdmin).Skip(pageSize * pageIndex).Take(pageSize);
                ItemDataGrid.ItemsSource = CurrentPageItems;
                ItemDataGrid.SelectedIndex = 0;

                NextButton.IsEnabled = true;
                ApproveButton.IsEnabled = true;
                RefreshButton.IsEnabled = true;
                PreviousButton.IsEnabled = true;
                //********************************
                //列表页尾判断（根据页号决定按钮是否启用）
                if (pageIndex == 0)
                {
                    ApproveButton.IsEnabled = false;
                    RefreshButton.IsEnabled = false;
                }

                if (pageIndex == CountPagesByArea() - 1)
                {
                    PreviousButton.IsEnabled = false;
                    NextButton.IsEnabled = false;
                }
                //*******************************************
            }
            catch
            {

            }
        }

        #region 首页
        private void OnResetPageClick(object sender, RoutedEventArgs e)
        {
            domainContext.PropertyChanged -= RebuildPageView;
            // Only pageIndex is set here; ReloadPagedYhs does the querying and the grid update.
            pageIndex = 0;
            ReloadPagedYhs();
        }
        #endregion
        #region 上一页
        private void OnPreviousPage(object sender, RoutedEventArgs e)
        {
            domainContext.PropertyChanged -= RebuildPageView;
            // pageIndex is decremented without any range check in this method.
            pageIndex--;
            ReloadPagedYhs();
        }
        #endregion
        #region 下一页
        private void OnNextPage(object sender, RoutedEventArgs e)
        {
            domainContext.PropertyChanged -= RebuildPageView;
            // pageIndex is incremented without any range check in this method.
            pageIndex++;
            ReloadPagedYhs();
        }
        #endregion
        #region 尾页
        private void OnLastPage(object sender, RoutedEventArgs e)
        {
            domainContext.PropertyChanged -= RebuildPageView;
            // The index of the last page is the page count minus one. For example, 3 pages give
            // pageIndex 2.
            pageIndex = GetYhPageCount() - 1;
            ReloadPagedYhs();
        }
        #endregion

        private void OnRecordMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Both PropertyChanged handlers are detached before the tab check, whatever the
            // outcome of that check.
            domainContext.PropertyChanged -= RebuildPageView;
            domainContext.PropertyChanged -= OnGyflPropertyChanged;
            try
            {
                if (MainTabControl.SelectedIndex == 1)
                {
                    // Rights "1" or an empty rights string may not stay on tab index 1.
                    if (GlobalState.UserRights == "1" || GlobalState.UserRights == string.Empty)
                    {
                        MessageBox.Show("您的权限角色无审核权限!", WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                        MainTabControl.SelectedIndex = 2;//跳转到第三页
                        return;
                    }
                }
            }
            catch
            {

            }
        }

        private void OnPageUnloaded(object sender, MouseButtonEventArgs e)
        {
            // Removing a handler that is not attached has no effect in C#, so these detaches are
            // harmless even if the other handlers already removed RebuildPageView.
            domainContext.PropertyChanged -= RebuildPageView;
            domainContext.PropertyChanged -= OnGyflPropertyChanged;
        }
    }
}
