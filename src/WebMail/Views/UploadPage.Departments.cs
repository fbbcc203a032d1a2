/*
 * Handles the upload page's load reset, confirmed deletion of a listed file through the mail
 * service, and the department list bound to DepartmentGrid2. LoadUnits rebuilds DepartmentList
 * from every user's department. LoadDepts adds only the departments of users that pass
 * IsInSummaryCombo and are not already listed. ResetDepts empties the list. Each of these rebinds
 * the grid after changing the list. The delete handler copies the selected entry's tag, trimmed
 * text and list index into page fields before it starts the asynchronous delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Windows.Resources;
using System.ServiceModel;
using WebGarnetra;
using WebMail.Web;
using WebGarnetra.ServiceReference_WebMail;
using WebGarnetra.ServiceReference1;

namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        //清空文件命令
        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            // The current file name and department code are reset from WebContext values before
            // the pending files are dropped.
            currentFileName = WebContext.DecodeStringC(799788071);
            deptCode = WebContext.DecodeStringB(946443804);
            IsFileexcistResponseBody.SetTextBlockText(StatusText2, "您未选择上传文件!!!", 998, 967);
            pendingFiles.Clear();
            // The counter restarts at 1, not 0.
            fileCounter = 1;
            LoadProgress.Value = 0;
        }

        //删除文件命令
        private void DeleteSelectedFile(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // An index below zero means no row is selected, so there is no prompt and no
                // service call.
                if (WebMailServiceSoapClient.GetSelectedIndex(FileList, 222, 189) < 0)
                {
                    return;
                }
                // If the selected item is not a TextBlock, the cast throws and the empty catch
                // ends the handler silently.
                TextBlock s = (TextBlock)FileListPage2.GetSelectedItemValue(FileList, 571, 578);
                MessageBoxResult isconfirm = MessageBoxResult.Cancel;
                // isconfirm is set to Cancel just above, so this branch always runs and the user
                // is always asked.
                if (isconfirm == MessageBoxResult.Cancel)
                {
                    isconfirm = UserMessage.ShowMessageBox("请确认", "是否确定删除该文件?", MessageBoxButton.OKCancel, 61, 12);
                    // Any answer other than OK returns before the status text changes or the
                    // service is called.
                    if (isconfirm != MessageBoxResult.OK)
                        return;
                    IsFileexcistResponseBody.SetTextBlockText(ResultText, "文件删除中...", 739, 706);
                }
                // The element's tag is the path sent to FileDeleteAsync, and it is also kept in
                // userName.
                string filePath = (string)WebMail.Web.UserProfile.GetElementTag(s, 408, 466);
                userName = filePath;
                currentFolder = SendResponse.TrimText(UploadFileInfo.GetText(s, 105, 66), 337, 363);
                fileCount = WebMailServiceSoapClient.GetSelectedIndex(FileList, 201, 170);
                // The completion handler is attached before the asynchronous call is started.
                mailClient.FileDeleteCompleted += new EventHandler<FileDeleteCompletedEventArgs>(Webmail_FileDeleteCompleted_wjlb1);
                mailClient.FileDeleteAsync(filePath);
            }
            catch
            { }
        }

        /// <summary>
        /// 加载单位信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadUnits(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first makes this a full rebuild rather than an append.
                DepartmentList.Clear();
                IEnumerable<string> strList;
                // Distinct collapses duplicates, so three users in two departments yield two
                // entries.
                strList = domainContext.Users.Select(GetDepartment).Distinct();
                foreach (string s in strList)
                {
                    // Every department loaded here starts out selected.
                    DepartmentInfo it = new DepartmentInfo { IsSelected = true, DepartmentName = s };
                    DepartmentList.Add(it);
                }
                UploadRequest.SetItemsSource(DepartmentGrid2, DepartmentList, 435, 442);
            }
            catch { }
        }

        private void LoadDepts(object sender, RoutedEventArgs e)
        {
            try
            {
                IEnumerable<string> strList;
                // With no summary entry chosen, a message is shown and the list is left unchanged.
                if (WebMailServiceSoapClient.GetSelectedIndex(SummaryCombo, 552, 587) < 0)
                {
                    UserMessage.ShowMessageBox(WebContext.DecodeStringD(533876465), WebContext.DecodeStringD(533876391), MessageBoxButton.OK, 987, 1002);
                    return;
                }
                // Names already in DepartmentList are filtered out, so a second click with the
                // same choice adds nothing.
                strList = domainContext.Users.Where(IsInSummaryCombo).Select(GetDepartment).Distinct().Where(s => DepartmentList.All(listed => listed.DepartmentName != s));
                // A null IsChecked counts as unchecked. If neither radio is checked, nothing is
                // added, but the grid is still rebound.
                if (FilterRadio.IsChecked ?? false)
                {
                    foreach (string s in strList)
                    {
                        DepartmentInfo it = new DepartmentInfo { IsSelected = true, DepartmentName = s };
                        DepartmentList.Add(it);
                    }
                }
                else if (InverseRadio.IsChecked ?? false)
                {
                    foreach (string s in strList)
                    {
                        DepartmentInfo it = new DepartmentInfo { IsSelected = false, DepartmentName = s };
                        DepartmentList.Add(it);
                    }
                }
                UploadRequest.SetItemsSource(DepartmentGrid2, DepartmentList, 401, 408);
            }
            catch
            { }
        }
        //清除所有
        private void ResetDepts(object sender, RoutedEventArgs e)
        {
            // Only the list is emptied. The user data stays, so LoadUnits can rebuild it.
            DepartmentList.Clear();
            UploadRequest.SetItemsSource(DepartmentGrid2, DepartmentList, 105, 96);
        }
    
    }
}
