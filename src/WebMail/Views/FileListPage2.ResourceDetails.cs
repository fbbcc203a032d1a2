/*
 * Code-behind handlers for a file list page that fill detail panes from the FileRecord selected in
 * fileGrid. They show two grids of names split from UploaderName, an approval status, approver and
 * publisher details looked up in domainContext.Users, and an attachment list whose items carry the
 * server path in Tag. LoadFileLists keeps the row's UploaderName in folderNames, and
 * CheckFileExists checks that against the current user before it asks mailService whether the file
 * exists; OnFileExistsCompleted then runs the script CheckFileExists stored. Deleting calls
 * FileDeleteAsync and is allowed only for logged-in users whose rights string is "1". Most
 * handlers swallow every exception, so a failure part way leaves the panes partly updated.
 */
#pragma warning disable 1591

namespace WebMail.Views
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Input;
    using WebGarnetra;
    using WebGarnetra.ServiceReference_WebMail;
    using WebMail.Web;
    using UserProfile = WebMail.Web.UserProfile;


    public partial class FileListPage2 : Page
    {
        private void LoadFileLists(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Clearing these first keeps values from the previously selected row from
                // lingering if a later step throws.
                currentFolder = string.Empty;
                ReportTitleText.Text = string.Empty;
                data_sqsyyh.Clear();
                data_sqsybm.Clear();

                // With no row selected, as yields null and the next dereference throws, which the
                // outer catch turns into a silent no-op.
                FileRecord obuj = fileGrid.SelectedItem as FileRecord;    //选中行

                folderNames = obuj.UploaderName;

                // Empty entries from leading, trailing or doubled pipes are dropped, so "|a||b|"
                // gives the two names a and b.
                string[] sqyhmms = obuj.UploaderName.Split('|').Where(p => p != "").ToArray();

                foreach (var item in sqyhmms)
                {
                    string yhm = item;
                    User userobj = new User();
                    userobj.UserName = yhm;
                    data_sqsyyh.Add(userobj);
                }
                MailHistoryDataGrid.ItemsSource = data_sqsyyh;

                // The same names feed the second grid, sorted with the default string comparer
                // instead of kept in stored order.
                string[] sqbmmms = obuj.UploaderName.Split('|').Where(p => p != "").OrderBy(p=>p).ToArray();

                foreach (var item in sqbmmms)
                {
                    string yhm = item;
                    User userobj = new User();
                    userobj.UserName = yhm;
                    data_sqsybm.Add(userobj);
                }
                MailDataGrid.ItemsSource = data_sqsybm;



                bool SPZT = obuj.IsApproved.Value;

                string shyh = obuj.ApproverName;

                try
                {
                    // A blank or whitespace-only approver gives the first status text, and only
                    // once an approver is set does IsApproved choose between the other two.
                    if (shyh == null || shyh.Trim() == String.Empty)
                    {
                        CountLabel.Text = "待审批";
                    }
                    else if (SPZT)
                    {
                        CountLabel.Text = "已审批";
                    }
                    else
                    {
                        CountLabel.Text = "未审批";
                    }
                }
                catch
                {
                    CountLabel.Text = "待审批";
                }

                if (shyh != null || shyh != String.Empty)
                {
                    // The approver's profile supplies the full name for the body text, and its
                    // trimmed user name becomes currentFolder.
                    IEnumerable<UserProfile> person = domainContext.Users.Where(p => p.UserName == shyh);
                    if (person.Count() > 0)
                    {
                        ReportBodyText.Text = "审批：" + person.First().UserName.Trim()
                            + "(课题组:" + person.First().FullName.Trim() +
                            ")";
                        currentFolder = person.First().UserName.Trim();
                    }
                    else
                    {
                        ReportBodyText.Text = "待审批";
                    }
                }

                try
                {
                    // SourceFileName and fileurl are parallel pipe-separated lists, so the i-th
                    // display name is paired with the i-th path. If there are fewer names than
                    // paths the index throws and the catch empties the list.
                    string[] swjs = obuj.SourceFileName.Split('|');
                    string[] paths = obuj.fileurl.Split('|');

                    FileListBox.Items.Clear();
                    for (int i = 0; i < paths.Length; i++)
                    {
                        TextBlock but = new TextBlock();
                        but.FontSize = 12;
                        // The delete and open handlers read the server path back from Tag.
                        but.Tag = paths[i];
                        but.Text = swjs[i];
                        FileListBox.Items.Add(but);
                    }
                }
                catch
                {
                    FileListBox.Items.Clear();
                }

                // Looks up the record's Owner and copies the e-mail, user name and full name into
                // GlobalState, so they outlive this page's selection.
                string fbyh = obuj.Owner;
                IEnumerable<UserProfile> person_loginuser = domainContext.Users.Where(p => p.UserName == fbyh);
                if (person_loginuser.Count() > 0)
                {
                    BtLabel.Text = "申请发布用户:" + fbyh + " " + person_loginuser.First().FullName.Trim() + "(" + person_loginuser.First().Department.Trim() + ")";
                    GlobalState.PeerEmail = person_loginuser.First().email.Trim();
                    GlobalState.PeerUserName = person_loginuser.First().UserName.Trim();
                    GlobalState.PeerDisplayName = person_loginuser.First().FullName.Trim();
                }
                else
                {
                    BtLabel.Text = "待审批";
                }
            }
            catch
            {
            }
        }

        private void ShowSelectedDetails(object sender, MouseButtonEventArgs e)
        {
            try
            {
                User selected = (User)MailHistoryDataGrid.SelectedItem;
                // Entries may read "username displayname", and only the first space-separated
                // token is the lookup key, so "u01 Name" looks up "u01".
                string code = selected.UserName.Split(' ')[0];
                IEnumerable<UserProfile> person = domainContext.Users.Where(p => p.UserName == code);
                if (person.Count() > 0)
                {
                    ReportTitleText.Text = "用户：" + code + " " + person.First().FullName.Trim() + "(" + person.First().Department.Trim() + ")";
                }
                else
                {
                    ReportTitleText.Text = string.Empty;
                }
            }
            catch
            {
                // Reached when nothing is selected, because selected is then null, so the label
                // shows only its prefix.
                ReportTitleText.Text = "用户：";
            }
        }

        private void OpenNewFileWindow(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new child window is built on every call, and this page is passed to it.
                FileDetailWindow = new ChildWindow_dfzyfb(this);
                FileDetailWindow.Show();
            }
            catch { }
        }

        /// <summary>
        /// 删除附件
        /// </summary>
        private void DeleteSelectedFile(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // With nothing selected the handler does nothing and shows no message.
                if (FileListBox.SelectedIndex < 0)
                {
                    return;
                }

                // Only the exact rights string "1" counts; any other value, or not being logged
                // in, gets the refusal box.
                if (GlobalState.IsLogin && GlobalState.UserRights == "1")
                {
                    TextBlock but = (TextBlock)FileListBox.SelectedItem;
                    MessageBoxResult r = MessageBox.Show("确认删除该附件吗？", "信息提示", MessageBoxButton.OKCancel);

                    if (r == MessageBoxResult.OK)
                    {
                        MailStatusText.Text = "文件正在删除......";
                        string path = (string)but.Tag;
                        // The path, display text and index go into page fields because the delete
                        // finishes asynchronously, after this handler has returned.
                        exportFileName = path;
                        fileNameText = but.Text.Trim();
                        selectedCount = FileListBox.SelectedIndex;

                        //webservice to delete attachment on the site
                        mailService.FileDeleteCompleted += new EventHandler<FileDeleteCompletedEventArgs>(Webmail_FileDeleteCompleted_wjlb1);
                        // The completion handler is attached before the call starts, so the result
                        // can't arrive without a listener.
                        mailService.FileDeleteAsync(path);
                    }
                }
                else
                {
                    MessageBox.Show("你无删除权限", "提示", MessageBoxButton.OK);
                    return;
                }
            }
            catch
            {
            }
        }



        void OnFileExistsCompleted(object sender, IsFileexcistCompletedEventArgs e)
        {
            // The window opens only when the call raised no error and the server reports the file
            // exists; a failed call and a missing file both give the same message.
            if (e.Error == null && e.Result)
            {
                HtmlPage.Window.Eval(mailSenderText);
            }
            else
            {
                MessageBox.Show("未能下载附件!", "系统消息", MessageBoxButton.OK);
            }

            try
            {
                // Detaching after each completion stops a later click's new subscription from
                // running this handler more than once.
                mailService.IsFileexcistCompleted -= new EventHandler<IsFileexcistCompletedEventArgs>(OnFileExistsCompleted);
            }
            catch (Exception)
            { }
        }

        private void CheckFileExists(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (FileListBox.SelectedIndex < 0)
                {
                    return;
                }

                string currentUser = GlobalState.UserName.Trim() + " " + GlobalState.DisplayName.Trim();
                // Access is granted when any entry passes IsOwnDepartment or the list holds
                // exactly "UserName DisplayName" for the current user.
                bool isShared = folderNames.Split('|').Where(IsOwnDepartment).Count() > 0;

                if (folderNames.Split('|').Contains(currentUser.Trim()) || isShared)
                {
                    TextBlock but = (TextBlock)FileListBox.SelectedItem;
                    MailStatusText.Text = "文件正在加载......";
                    string filePath = (string)but.Tag;

                    //webservice to open attachment
                    mailService.IsFileexcistCompleted += new EventHandler<IsFileexcistCompletedEventArgs>(OnFileExistsCompleted);
                    mailService.IsFileexcistAsync(filePath);

                    // Backslashes are doubled before quotes are escaped so that the script stays
                    // inside its single-quoted literal. For example a\b'c becomes Files/a\\b\'c,
                    // and escaping in the other order would double the backslash added for the
                    // quote.
                    string scriptPath = ("Files/" + filePath).Replace("\\", "\\\\").Replace("'", "\\'");
                    // The script is only stored here and runs when OnFileExistsCompleted confirms
                    // that the file exists.
                    mailSenderText = string.Format("window.open('{0}');", scriptPath);
                }
                else
                {
                    MessageBox.Show("你无查看权限", "提示", MessageBoxButton.OK);
                    return;
                }
            }
            catch
            {
            }
        }
    }
}
