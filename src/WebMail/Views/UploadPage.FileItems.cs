/*
 * Fills the result grid with the active users from the domain context, or empties it, and deletes
 * the file selected in the file list box through the mail service. Deletion asks for OK/Cancel
 * confirmation first. It then stores the selected entry's tag, trimmed text and index in the
 * page's userName, currentFolder and fileCount fields. Only after that does it start the
 * asynchronous delete, whose completion handler is attached for the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Threading;
using WebMail.Web;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.ComponentModel;
using WebGarnetra.ServiceReference_WebMail;

namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        /// <summary>
        /// Rebuilds UserList from scratch, so repeated loads add no duplicates. Only users passing
        /// IsActiveUser are copied, each pre-selected, with FullName shown as DisplayName, and the
        /// list is then bound to ResultGrid.
        /// </summary>
        private void LoadFileItems(object sender, RoutedEventArgs e)
        {
            try
            {
                this.UserList.Clear();
                IEnumerable<WebMail.Web.UserProfile> users = domainContext.Users.Where(IsActiveUser);
                foreach (WebMail.Web.UserProfile user in users)
                {
                    WebGarnetra.UserProfile item = new WebGarnetra.UserProfile();
                    item.IsSelected = true;
                    item.UserName = user.UserName;
                    item.DisplayName = user.FullName;
                    this.UserList.Add(item);
                }
                WebGarnetra.ServiceReference1.UploadRequest.SetItemsSource(ResultGrid, UserList, 745, 736);
            }
            catch
            {

            }
        }

        private void ClearAndRefresh(object sender, RoutedEventArgs e)
        {
            // Emptying the list before rebinding leaves the grid with no rows.
            this.UserList.Clear();
            WebGarnetra.ServiceReference1.UploadRequest.SetItemsSource(ResultGrid, UserList, 28, 21);
        }

        private void OnPlaceholderClick(object sender, RoutedEventArgs e)
        {
        }

        private void DeleteSelectedFile2(object sender, MouseButtonEventArgs e)
        {
            // Detaching first means the handler attached again below is subscribed only once, so
            // repeated deletes don't run the completion handler several times.
            try
            {
                //通过webmail删除暂存文件
                mailClient.FileDeleteCompleted -= new EventHandler<FileDeleteCompletedEventArgs>(Webmail_FileDeleteCompleted_wjlb);
            }
            catch
            {

            }

            try
            {
                // A negative index means nothing is selected, so no prompt is shown.
                if (WebMailServiceSoapClient.GetSelectedIndex(FileListBox, 82, 49) < 0)
                    return;
                var tb = (TextBlock)FileListPage2.GetSelectedItemValue(FileListBox, 855, 814);
                MessageBoxResult dr = WebMail.Web.UserMessage.ShowMessageBox(WebGarnetra.WebContext.DecodeStringA(1598644745), WebGarnetra.WebContext.DecodeStringA(1598644750), MessageBoxButton.OKCancel, 841, 888);
                // Only OK continues; any other result leaves the file and the page fields
                // unchanged.
                if (dr != MessageBoxResult.OK)
                    return;
                WebGarnetra.ServiceReference_WebMail.IsFileexcistResponseBody.SetTextBlockText(InfoText, WebGarnetra.WebContext.DecodeStringA(1598644751), 708, 741);
                string fileName = (string)WebMail.Web.UserProfile.GetElementTag(tb, 584, 514);
                // These fields are set before the asynchronous call starts.
                userName = fileName;
                currentFolder = WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(WebGarnetra.UploadFileInfo.GetText(tb, 433, 410), 670, 676);
                fileCount = WebMailServiceSoapClient.GetSelectedIndex(FileListBox, 843, 808);
                mailClient.FileDeleteCompleted += new EventHandler<FileDeleteCompletedEventArgs>(Webmail_FileDeleteCompleted_wjlb);
                mailClient.FileDeleteAsync(fileName);
            }
            catch
            {

            }

        }
    }
}
