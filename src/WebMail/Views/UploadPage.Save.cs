/*
 * Saves an upload entry when its handler fires. It checks the form in order, and the first failed
 * check shows a message box and stops. It then reads each visible level's label text and each
 * combo choice, using the paired text box when there is no choice. These become a category path
 * and a description, and the listed files and chosen users and departments are joined into
 * delimited strings. An UploadedFile2 record is queued in domainContext.gyzyfbs and submitted. The
 * completion callback either removes the record and reports the error, or clears the form for the
 * next upload.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using WebMail.Web;
using System.ServiceModel.DomainServices.Client;
using WebGarnetra;
using WebGarnetra.ServiceReference_WebMail;

namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        /// <summary>
        /// The signature matches a routed event handler. Every early exit is a return after a
        /// message box, so nothing is queued or submitted until all checks and the category lookup
        /// succeed.
        /// </summary>
        private void SaveUploadRecords(object sender, RoutedEventArgs e)
        {
            if (CategoryBox.SelectedIndex < 0)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876365), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            // At least one of the first two level labels must be visible, since resourceCategory
            // is built from both of their texts.
            if (uploadTypeLabel.Visibility != Visibility.Visible && departmentLabel.Visibility != Visibility.Visible)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876458), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            // Each level can be set either by a combo choice or by typed text, so a check fails
            // only when both are empty.
            if (departmentCombo.SelectedIndex < 0 && titleTextBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644744), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            if (categoryCombo.SelectedIndex < 0 && codeTextBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692168), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                return;
            }
            // At least one file must be listed, because the file name and URL strings are built
            // from FileListBox items.
            if (FileListBox.Items.Count == 0)
            {
                MessageBox.Show(WebContext.DecodeStringC(799788052), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                return;
            }

            // If IsSelectedUser or IsSelectedDepartment throws while the queries are counted, the
            // catch shows its own message and stops the save.
            try
            {
                var users = UserList.Where(IsSelectedUser);
                var departments = DepartmentList.Where(IsSelectedDepartment);
                // Count() runs each filter over the whole list, so the check needs at least one
                // matching user or one matching department, not both.
                if (users.Count() == 0 && departments.Count() == 0)
                {
                    MessageBox.Show(WebContext.DecodeStringC(799788053), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                    return;
                }
            }
            catch
            {
                MessageBox.Show(WebContext.DecodeStringD(533876457), WebContext.DecodeStringD(533876456), MessageBoxButton.OK);
                return;
            }

            // These defaults make every variable assigned before the try blocks, and a value keeps
            // its default if a later step skips or throws before setting it.
            string typeText = WebContext.DecodeStringC(799788071);
            string departmentText = WebContext.DecodeStringB(946443804);
            string categoryText = WebContext.DecodeStringD(533876392);
            string yearText = WebContext.DecodeStringE(1033692222);
            string stageText = WebContext.DecodeStringB(946443804);
            string departmentValue = WebContext.DecodeStringA(1598644806);
            string categoryValue = WebContext.DecodeStringC(799788071);
            string yearValue = WebContext.DecodeStringD(533876392);
            string stageValue = WebContext.DecodeStringE(1033692222);
            string statusValue = WebContext.DecodeStringB(946443804);
            string resourceCategory = WebContext.DecodeStringA(1598644806);
            string description = WebContext.DecodeStringC(799788071);

            try
            {
                // First() throws when no gyfls entry satisfies IsChosenInCategoryBox, and the
                // empty catch at the end then leaves the method without adding or submitting
                // anything.
                int categoryId = domainContext.gyfls.Where(IsChosenInCategoryBox).Select(GetCategoryId).First();
                typeText = uploadTypeLabel.Text.Trim();
                departmentText = departmentLabel.Text.Trim();

                // This block covers the optional levels. A level's label is read only while it is
                // visible, and its combo or text must then be filled. If reading a control throws,
                // the empty catch leaves the remaining level texts at their defaults.
                try
                {
                    if (categoryLabel.Visibility == Visibility.Visible)
                    {
                        if (yearCombo.SelectedIndex < 0 && nameTextBox.Text.Trim() == string.Empty)
                        {
                            MessageBox.Show(WebContext.DecodeStringD(533876463), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                            return;
                        }
                        categoryText = categoryLabel.Text.Trim();
                    }
                    if (yearLabel.Visibility == Visibility.Visible)
                    {
                        if (stageCombo.SelectedIndex < 0 && numberTextBox.Text.Trim() == string.Empty)
                        {
                            MessageBox.Show(WebContext.DecodeStringB(946443857), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                            return;
                        }
                        yearText = yearLabel.Text.Trim();
                    }
                    if (stageLabel.Visibility == Visibility.Visible)
                    {
                        if (statusCombo.SelectedIndex < 0 && remarkTextBox.Text.Trim() == string.Empty)
                        {
                            MessageBox.Show(WebContext.DecodeStringC(799788138), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                            return;
                        }
                        stageText = stageLabel.Text.Trim();
                    }
                }
                catch
                {
                }

                try
                {
                    // A null SelectedItem causes a NullReferenceException, and a non-TextBlock
                    // item causes an InvalidCastException. Either one falls back to the paired
                    // text box, and the same pattern repeats for each combo below.
                    departmentValue = ((TextBlock)departmentCombo.SelectedItem).Text.Trim();
                }
                catch
                {
                    departmentValue = titleTextBox.Text.Trim();
                }
                try
                {
                    categoryValue = ((TextBlock)categoryCombo.SelectedItem).Text.Trim();
                }
                catch
                {
                    categoryValue = codeTextBox.Text.Trim();
                }
                try
                {
                    yearValue = ((TextBlock)yearCombo.SelectedItem).Text.Trim();
                }
                catch
                {
                    yearValue = nameTextBox.Text.Trim();
                }
                try
                {
                    stageValue = ((TextBlock)stageCombo.SelectedItem).Text.Trim();
                }
                catch
                {
                    stageValue = numberTextBox.Text.Trim();
                }
                try
                {
                    statusValue = ((TextBlock)statusCombo.SelectedItem).Text.Trim();
                }
                catch
                {
                    statusValue = remarkTextBox.Text.Trim();
                }

                // The category path begins with the two base label texts and the description with
                // the first two values. Each visible optional level then adds one more segment to
                // both, in the same order as the checks above.
                resourceCategory = typeText + WebContext.DecodeStringB(946443830) + departmentText;
                description = departmentValue + WebContext.DecodeStringB(946443830) + categoryValue;
                if (categoryLabel.Visibility == Visibility.Visible)
                {
                    resourceCategory = resourceCategory + WebContext.DecodeStringB(946443830) + categoryText;
                    // With the third level visible, the description has three values here, the
                    // department, the category and the year, each joined by a separator.
                    description = description + WebContext.DecodeStringD(533876362) + yearValue;
                }
                if (yearLabel.Visibility == Visibility.Visible)
                {
                    resourceCategory = resourceCategory + WebContext.DecodeStringA(1598644843) + yearText;
                    description = description + WebContext.DecodeStringE(1033692201) + stageValue;
                }
                if (stageLabel.Visibility == Visibility.Visible)
                {
                    resourceCategory = resourceCategory + WebContext.DecodeStringC(799788085) + stageText;
                    description = description + WebContext.DecodeStringB(946443830) + statusValue;
                }

                string fileUrls = WebContext.DecodeStringB(946443804);
                string fileNames = WebContext.DecodeStringA(1598644806);
                string uploaders = WebContext.DecodeStringC(799788071);
                try
                {
                    // Each file item's text goes into fileNames and its Tag, cast to string, goes
                    // into fileUrls, each followed by a separator.
                    for (int i = 0; i < FileListBox.Items.Count; i++)
                    {
                        TextBlock item = (TextBlock)FileListBox.Items[i];
                        fileNames = fileNames + item.Text.Trim() + WebContext.DecodeStringE(1033692201);
                        fileUrls = fileUrls + (string)item.Tag + WebContext.DecodeStringB(946443830);
                    }
                    // Remove(int) cuts from the last separator to the end. If the searched text is
                    // not found, LastIndexOf gives -1, Remove throws, and the catch skips the
                    // uploader loops, so uploaders keeps its initial value.
                    fileNames = fileNames.Remove(fileNames.LastIndexOf(WebContext.DecodeStringC(799788085)));
                    fileUrls = fileUrls.Remove(fileUrls.LastIndexOf(WebContext.DecodeStringB(946443830)));

                    // Each selected user adds UserName, a separator, DisplayName and a trailing
                    // separator. Each selected department adds only its name and a separator.
                    foreach (var user in UserList.Where(IsSelectedUser))
                    {
                        uploaders = string.Concat(new string[] { uploaders, user.UserName, WebContext.DecodeStringE(1033692173), user.DisplayName, WebContext.DecodeStringE(1033692201) });
                    }
                    foreach (DepartmentInfo department in DepartmentList.Where(IsSelectedDepartment))
                    {
                        uploaders = uploaders + department.DepartmentName + WebContext.DecodeStringE(1033692201);
                    }
                    // The final Remove drops the trailing separator that the last user or
                    // department left behind.
                    uploaders = uploaders.Remove(uploaders.LastIndexOf(WebContext.DecodeStringD(533876362)));
                }
                catch
                {
                }

                // The record is declared outside the try so the submit callback can remove it. If
                // setting it up throws, it is never added, but the submit below still runs.
                UploadedFile2 record = null;
                try
                {
                    // The two branches differ only in review state. The first queues the record
                    // unreviewed with no reviewer, and the other marks it reviewed with the
                    // current user as ReviewerName.
                    if (GlobalState.UserRights == WebContext.DecodeStringE(1033692169))
                    {
                        record = new UploadedFile2();
                        record.CategoryId = categoryId;
                        record.PublisherId = GlobalState.UserName;
                        record.fileurl = fileUrls;
                        record.OriginalFileName = fileNames;
                        record.FileDescription = description;
                        record.IsReviewed = false;
                        record.UploaderName = uploaders;
                        record.UploadTime = DateTime.Now;
                        record.ResourceCategory = resourceCategory;
                    }
                    else
                    {
                        record = new UploadedFile2();
                        record.CategoryId = categoryId;
                        record.PublisherId = GlobalState.UserName;
                        record.fileurl = fileUrls;
                        record.OriginalFileName = fileNames;
                        record.FileDescription = description;
                        record.IsReviewed = true;
                        record.UploaderName = uploaders;
                        record.UploadTime = DateTime.Now;
                        record.ResourceCategory = resourceCategory;
                        record.ReviewerName = GlobalState.UserName;
                    }
                    domainContext.gyzyfbs.Add(record);
                }
                catch
                {
                }

                // SubmitChanges sends the pending add, and the lambda runs when the operation
                // completes. The user state passed is null.
                domainContext.SubmitChanges(submit =>
                {
                    if (submit.HasError)
                    {
                        // Marking the error as handled keeps the submit from throwing. Removing
                        // the record drops the failed insert from the entity set, so a later
                        // submit does not send it again.
                        submit.MarkErrorAsHandled();
                        domainContext.gyzyfbs.Remove(record);
                        MessageBox.Show(WebContext.DecodeStringB(946443790) + submit.Error.Message, WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                        return;
                    }
                    // On success the file list, selections, text boxes and upload state are all
                    // reset. fileCounter starts again at 1.
                    FileListBox.Items.Clear();
                    UserList.Clear();
                    DepartmentList.Clear();
                    titleTextBox.Text = WebContext.DecodeStringB(946443804);
                    codeTextBox.Text = WebContext.DecodeStringA(1598644806);
                    nameTextBox.Text = WebContext.DecodeStringC(799788071);
                    numberTextBox.Text = WebContext.DecodeStringD(533876392);
                    remarkTextBox.Text = WebContext.DecodeStringE(1033692222);
                    currentFileName = WebContext.DecodeStringB(946443804);
                    deptCode = WebContext.DecodeStringD(533876392);
                    StatusText.Text = WebContext.DecodeStringA(1598644806);
                    pendingFiles.Clear();
                    fileCounter = 1;

                    UploadProgressBar.Value = 0;
                    // IncludeAllRadio is cleared before being set, so its IsChecked always changes
                    // to true here, even if it was already checked.
                    reviewRadio.IsChecked = false;
                    IncludeAllRadio.IsChecked = false;
                    PendingOnlyRadio.IsChecked = false;
                    IncludeAllRadio.IsChecked = true;
                    // The confirmation message depends on the current user's rights.
                    if (GlobalState.UserRights == WebContext.DecodeStringB(946443856))
                    {
                        MessageBox.Show(WebContext.DecodeStringB(946443859), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                    }
                    else
                    {
                        MessageBox.Show(WebContext.DecodeStringD(533876462), WebContext.DecodeStringD(533876461), MessageBoxButton.OK);
                    }
                }, null);
            }
            catch
            {
            }
        }
    }
}
