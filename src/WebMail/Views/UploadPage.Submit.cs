/*
 * Handles the upload page's submit click. It checks that the required selections and inputs are
 * filled, then builds a category string from the visible labels and a description string from
 * combo selections or their text-box fallbacks. It joins the listed files' texts and tags, and the
 * selected users and departments, into three strings. These values are written onto every record
 * of domainContext.gyzyfbs that IsChosenInSourceCombo matches, and SubmitChanges is called once.
 * GlobalState.UserRights decides whether records are saved as pending or as reviewed by
 * GlobalState.UserName, and after a save the whole form is reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WebGarnetra;
using WebGarnetra.ServiceReference_WebMail;
using WebGarnetra.Web.Content;
using WebMail.Web;
using ZxbgDomainContext = WebGarnetra.Web.Content.ZxbgDomainContext;

namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        #region 控件方法
        /// <summary>
        /// 上传文件提交按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSubmitClick(object sender, RoutedEventArgs e)
        {
            // Declared here so the selection check and the uploader-string loop can both assign
            // them. Each Where is deferred, so every Count() or foreach runs IsSelectedUser or
            // IsSelectedDepartment again over the current lists.
            IEnumerable<WebGarnetra.UserProfile> users;
            IEnumerable<DepartmentInfo> departments;

            #region 上传前验证
            // Both GyflCombo and SourceCombo need a selection. A negative index from the helper
            // means none, and the handler stops before reading any other field.
            if (WebMailServiceSoapClient.GetSelectedIndex(GyflCombo, 983, 948) < 0 || WebMailServiceSoapClient.GetSelectedIndex(SourceCombo, 225, 130) < 0)
            {
                UserMessage.ShowMessageBox(WebContext.DecodeStringE(1033692279), WebContext.DecodeStringE(1033692272), MessageBoxButton.OK, 91, 106);
                return;
            }
            // The check fails only when neither historyLabel nor historyFilterLabel is Visible.
            // One visible label is enough to continue.
            if (SettingsPage.GetVisibility(historyLabel, 499, 409) != Visibility.Visible && SettingsPage.GetVisibility(historyFilterLabel, 870, 780) != Visibility.Visible)
            {
                UserMessage.ShowMessageBox(WebContext.DecodeStringC(799788130), WebContext.DecodeStringC(799788078), MessageBoxButton.OK, 770, 819);
                return;
            }
            // The value may come from ResultCombo or from NameBox. The check fails only when the
            // combo has no selection and the trimmed text of the box equals string.Empty, so
            // filling either one passes.
            if (WebMailServiceSoapClient.GetSelectedIndex(ResultCombo, 602, 569) < 0 && IndentifyCodeClass.AreCodesEqual(SendResponse.TrimText(FileDeleteResponseBody.GetTextBoxText(NameBox, 56, 68), 271, 309), string.Empty, 647, 691))
            {
                UserMessage.ShowMessageBox(WebContext.DecodeStringB(946443864), WebContext.DecodeStringB(946443792), MessageBoxButton.OK, 592, 609);
                return;
            }
            // Same either-or rule for DistrictCombo and NumberBox.
            if (WebMailServiceSoapClient.GetSelectedIndex(DistrictCombo, 146, 241) < 0 && IndentifyCodeClass.AreCodesEqual(SendResponse.TrimText(FileDeleteResponseBody.GetTextBoxText(NumberBox, 681, 725), 642, 696), string.Empty, 75, 127))
            {
                UserMessage.ShowMessageBox(WebContext.DecodeStringD(533876464), WebContext.DecodeStringD(533876391), MessageBoxButton.OK, 741, 724);
                return;
            }
            // Submission needs at least one item in FileList, because the file names and tags
            // recorded below come only from its items.
            if (SendResponseBody.GetItemCollection(FileList, 184, 220).Count == 0)
            {
                UserMessage.ShowMessageBox(WebContext.DecodeStringA(1598644739), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK, 312, 265);
                return;
            }
            #endregion

            #region 授权用户和部门核对
            // Any exception raised while the predicates run in Count() is caught here and reported
            // with its own message, so it does not escape the handler.
            try
            {
                users = UserList.Where(IsSelectedUser);
                departments = DepartmentList.Where(IsSelectedDepartment);
                // At least one user or one department must pass its predicate. For example, zero
                // users and two departments is accepted.
                if (users.Count() == 0 && departments.Count() == 0)
                {
                    UserMessage.ShowMessageBox(WebContext.DecodeStringA(1598644736), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK, 499, 450);
                    return;
                }
            }
            catch
            {
                UserMessage.ShowMessageBox(WebContext.DecodeStringC(799788131), WebContext.DecodeStringC(799788128), MessageBoxButton.OK, 1007, 990);
                return;
            }
            #endregion

            // Initial values. startTitle, endTitle and ownerTitle change only when their label is
            // Visible. If the optional-check block throws, any titles not yet read keep these
            // values.
            string firstTitle = WebContext.DecodeStringA(1598644806);
            string secondTitle = WebContext.DecodeStringE(1033692222);
            string startTitle = WebContext.DecodeStringC(799788071);
            string endTitle = WebContext.DecodeStringD(533876392);
            string ownerTitle = WebContext.DecodeStringE(1033692222);
            string resultValue = WebContext.DecodeStringB(946443804);
            string districtValue = WebContext.DecodeStringA(1598644806);
            string cityValue = WebContext.DecodeStringC(799788071);
            string counterValue = WebContext.DecodeStringD(533876392);
            string typeValue = WebContext.DecodeStringE(1033692222);
            string category = WebContext.DecodeStringB(946443804);
            string description = WebContext.DecodeStringA(1598644806);
            // Covers everything through the reset. Any exception that no inner block catches ends
            // the handler in the empty catch at the bottom, with no message. For example, a
            // text-box fallback that throws skips the save silently.
            try
            {
                firstTitle = SendResponse.TrimText(UploadFileInfo.GetText(historyLabel, 240, 219), 200, 242);
                secondTitle = SendResponse.TrimText(UploadFileInfo.GetText(historyFilterLabel, 837, 878), 381, 327);

                #region 可选分类验证
                // The three optional sections follow one pattern. A Visible label means the
                // section is in use, so its combo or text box must be filled, and the trimmed
                // label text becomes that section's title. A failed check returns from the whole
                // handler. An exception is swallowed and processing goes on.
                try
                {
                    if (SettingsPage.GetVisibility(startLabel, 24, 114) == Visibility.Visible)
                    {
                        if (WebMailServiceSoapClient.GetSelectedIndex(CityCombo, 333, 302) < 0 && IndentifyCodeClass.AreCodesEqual(SendResponse.TrimText(FileDeleteResponseBody.GetTextBoxText(AddressBox, 557, 593), 492, 470), string.Empty, 45, 25))
                        {
                            UserMessage.ShowMessageBox(WebContext.DecodeStringE(1033692273), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK, 880, 833);
                            return;
                        }
                        startTitle = SendResponse.TrimText(UploadFileInfo.GetText(startLabel, 508, 471), 305, 267);
                    }
                    if (SettingsPage.GetVisibility(endLabel, 88, 50) == Visibility.Visible)
                    {
                        if (WebMailServiceSoapClient.GetSelectedIndex(CounterCombo, 554, 585) < 0 && IndentifyCodeClass.AreCodesEqual(SendResponse.TrimText(FileDeleteResponseBody.GetTextBoxText(PhoneBox, 163, 223), 56, 2), string.Empty, 753, 709))
                        {
                            UserMessage.ShowMessageBox(WebContext.DecodeStringA(1598644737), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK, 182, 135);
                            return;
                        }
                        endTitle = SendResponse.TrimText(UploadFileInfo.GetText(endLabel, 692, 671), 228, 222);
                    }
                    if (SettingsPage.GetVisibility(ownerLabel, 644, 750) == Visibility.Visible)
                    {
                        if (WebMailServiceSoapClient.GetSelectedIndex(TypeCombo, 515, 608) < 0 && IndentifyCodeClass.AreCodesEqual(SendResponse.TrimText(FileDeleteResponseBody.GetTextBoxText(EmailBox, 814, 850), 91, 97), string.Empty, 839, 883))
                        {
                            UserMessage.ShowMessageBox(WebContext.DecodeStringD(533876471), WebContext.DecodeStringD(533876391), MessageBoxButton.OK, 983, 998);
                            return;
                        }
                        ownerTitle = SendResponse.TrimText(UploadFileInfo.GetText(ownerLabel, 679, 652), 583, 637);
                    }
                }
                catch
                {
                }
                #endregion

                #region 取下拉框或文本框的值
                // Each value is read first as the text of the combo's selected item cast to
                // TextBlock. If anything in that read throws, for example InvalidCastException for
                // an item that is not a TextBlock, the trimmed text of the paired box is used
                // instead.
                try
                {
                    resultValue = SendResponse.TrimText(UploadFileInfo.GetText((TextBlock)FileListPage2.GetSelectedItemValue(ResultCombo, 360, 273), 835, 872), 803, 793);
                }
                catch
                {
                    resultValue = SendResponse.TrimText(FileDeleteResponseBody.GetTextBoxText(NameBox, 89, 37), 629, 591);
                }
                try
                {
                    districtValue = SendResponse.TrimText(UploadFileInfo.GetText((TextBlock)FileListPage2.GetSelectedItemValue(DistrictCombo, 999, 926), 1008, 987), 914, 936);
                }
                catch
                {
                    districtValue = SendResponse.TrimText(FileDeleteResponseBody.GetTextBoxText(NumberBox, 75, 55), 558, 532);
                }
                try
                {
                    cityValue = SendResponse.TrimText(UploadFileInfo.GetText((TextBlock)FileListPage2.GetSelectedItemValue(CityCombo, 474, 419), 537, 562), 213, 239);
                }
                catch
                {
                    cityValue = SendResponse.TrimText(FileDeleteResponseBody.GetTextBoxText(AddressBox, 109, 17), 10, 48);
                }
                try
                {
                    counterValue = SendResponse.TrimText(UploadFileInfo.GetText((TextBlock)FileListPage2.GetSelectedItemValue(CounterCombo, 415, 486), 138, 161), 287, 293);
                }
                catch
                {
                    counterValue = SendResponse.TrimText(FileDeleteResponseBody.GetTextBoxText(PhoneBox, 58, 70), 127, 69);
                }
                try
                {
                    typeValue = SendResponse.TrimText(UploadFileInfo.GetText((TextBlock)FileListPage2.GetSelectedItemValue(TypeCombo, 479, 422), 19, 56), 1012, 974);
                }
                catch
                {
                    typeValue = SendResponse.TrimText(FileDeleteResponseBody.GetTextBoxText(EmailBox, 1, 125), 644, 702);
                }
                #endregion

                #region 拼接分类和描述
                // category starts as the two history titles joined by one separator, and
                // description starts as the result and district values joined by the same
                // separator. Each Visible optional section then appends a separator and its part,
                // in the same order as the checks above. With only startLabel visible, each string
                // ends up with three parts.
                category = CryptoHelper.ConcatThree(firstTitle, WebContext.DecodeStringA(1598644843), secondTitle, 271, 298);
                description = CryptoHelper.ConcatThree(resultValue, WebContext.DecodeStringA(1598644843), districtValue, 362, 335);
                if (SettingsPage.GetVisibility(startLabel, 749, 647) == Visibility.Visible)
                {
                    category = CryptoHelper.ConcatThree(category, WebContext.DecodeStringA(1598644843), startTitle, 410, 447);
                    description = CryptoHelper.ConcatThree(description, WebContext.DecodeStringE(1033692201), cityValue, 746, 719);
                }
                if (SettingsPage.GetVisibility(endLabel, 566, 604) == Visibility.Visible)
                {
                    category = CryptoHelper.ConcatThree(category, WebContext.DecodeStringC(799788085), endTitle, 65, 100);
                    description = CryptoHelper.ConcatThree(description, WebContext.DecodeStringB(946443830), counterValue, 678, 643);
                }
                if (SettingsPage.GetVisibility(ownerLabel, 997, 911) == Visibility.Visible)
                {
                    category = CryptoHelper.ConcatThree(category, WebContext.DecodeStringD(533876362), ownerTitle, 132, 161);
                    description = CryptoHelper.ConcatThree(description, WebContext.DecodeStringA(1598644843), typeValue, 234, 207);
                }
                #endregion

                #region 文件列表与授权用户、部门
                // The loop appends each FileList item's trimmed text plus a separator to
                // fileNames. It appends the item's Tag, cast to string, plus a separator to
                // fileUrls.
                string fileUrls = WebContext.DecodeStringA(1598644806);
                string fileNames = WebContext.DecodeStringC(799788071);
                string uploaders = WebContext.DecodeStringD(533876392);
                // An exception anywhere in this list-building block is swallowed. The save then
                // continues with whatever fileNames, fileUrls and uploaders held when it stopped.
                try
                {
                    // GetItemCollection is called again for every index. Items are read by
                    // position i from the same collection that bounds the loop.
                    for (int i = 0; i < SendResponseBody.GetItemCollection(FileList, 195, 167).Count; i++)
                    {
                        fileNames = CryptoHelper.ConcatThree(fileNames, SendResponse.TrimText(UploadFileInfo.GetText((TextBlock)SendResponseBody.GetItemCollection(FileList, 77, 41)[i], 419, 392), 699, 641), WebContext.DecodeStringB(946443830), 112, 85);
                        fileUrls = CryptoHelper.ConcatThree(fileUrls, (string)WebMail.Web.UserProfile.GetElementTag((TextBlock)SendResponseBody.GetItemCollection(FileList, 569, 605)[i], 272, 346), WebContext.DecodeStringA(1598644843), 1005, 968);
                    }
                    // Each accumulated string is replaced by the result of TrimStringAt. The
                    // position passed in is the last index that FindLastIndex reports for a
                    // separator within that string.
                    fileNames = TrimStringAt(fileNames, FileDeleteResponseBody.FindLastIndex(fileNames, WebContext.DecodeStringD(533876362), 732, 758), 155, 134);
                    fileUrls = TrimStringAt(fileUrls, FileDeleteResponseBody.FindLastIndex(fileUrls, WebContext.DecodeStringA(1598644843), 15, 37), 535, 522);

                    // The filters run again here on the current lists. Each selected user
                    // contributes UserName, a separator, DisplayName and a trailing separator, and
                    // each department contributes its name and a separator.
                    users = UserList.Where(IsSelectedUser);
                    foreach (var user in users)
                    {
                        uploaders = IsFileexcistResponse.JoinStrings(new string[]
                        {
                            uploaders,
                            user.UserName,
                            WebContext.DecodeStringB(946443821),
                            user.DisplayName,
                            WebContext.DecodeStringB(946443830)
                        }, 504, 468);
                    }
                    departments = DepartmentList.Where(IsSelectedDepartment);
                    foreach (DepartmentInfo department in departments)
                    {
                        uploaders = CryptoHelper.ConcatThree(uploaders, department.DepartmentName, WebContext.DecodeStringB(946443830), 398, 427);
                    }
                    // The uploader string is cut the same way as the file lists, at the last index
                    // FindLastIndex reports for its separator.
                    uploaders = TrimStringAt(uploaders, FileDeleteResponseBody.FindLastIndex(uploaders, WebContext.DecodeStringE(1033692201), 976, 1018), 551, 570);
                }
                catch
                {
                }
                #endregion

                #region 入库文件信息
                try
                {
                    // files is a deferred query. First() and whichever foreach loop runs each
                    // evaluate IsChosenInSourceCombo again. First() throws when nothing matches,
                    // and that lands in the catch below, which shows the error text with the
                    // exception message.
                    IEnumerable<UploadedFile2> files = domainContext.gyzyfbs.Where(IsChosenInSourceCombo);
                    // A non-null ReviewerName on the first match means a reviewer is already
                    // recorded. Only OK lets the overwrite go ahead, and any other answer returns
                    // without saving.
                    if (files.First().ReviewerName != null)
                    {
                        MessageBoxResult result = UserMessage.ShowMessageBox(WebContext.DecodeStringA(1598644742), WebContext.DecodeStringA(1598644808), MessageBoxButton.OKCancel, 925, 940);
                        if (result != MessageBoxResult.OK)
                        {
                            return;
                        }
                    }
                    // When UserRights matches this code, every matched record goes back to
                    // pending: IsReviewed is false, ReviewerName is cleared, and the time comes
                    // from ZxbgDomainContext.GetCurrentTime. The other branch marks records
                    // reviewed by GlobalState.UserName and stamps them with the local
                    // DateTime.Now.
                    if (IndentifyCodeClass.AreCodesEqual(GlobalState.UserRights, WebContext.DecodeStringE(1033692169), 552, 540))
                    {
                        //待审核
                        foreach (UploadedFile2 file in files)
                        {
                            file.fileurl = fileUrls;
                            file.OriginalFileName = fileNames;
                            file.FileDescription = description;
                            file.IsReviewed = false;
                            file.UploaderName = uploaders;
                            file.UploadTime = ZxbgDomainContext.GetCurrentTime(104, 24);
                            file.ResourceCategory = category;
                            file.ReviewerName = null;
                        }
                    }
                    else
                    {
                        //直接审核通过
                        foreach (UploadedFile2 file in files)
                        {
                            file.fileurl = fileUrls;
                            file.OriginalFileName = fileNames;
                            file.FileDescription = description;
                            file.IsReviewed = true;
                            file.UploaderName = uploaders;
                            file.UploadTime = DateTime.Now;
                            file.ResourceCategory = category;
                            file.ReviewerName = GlobalState.UserName;
                        }
                    }
                    // A single call sends the changes of all matched records. Only exceptions
                    // raised during this call reach the catch, which leaves the form filled so the
                    // user can try again.
                    domainContext.SubmitChanges();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(WebContext.DecodeStringB(946443790) + ex.Message, WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                    return;
                }
                #endregion

                #region 清空界面
                // The reset runs only after a save that raised nothing. It clears the file list,
                // the user and department lists and pendingFiles. It empties and collapses every
                // input and label, so a later category choice has to reveal them again.
                FileList.Items.Clear();
                UserList.Clear();
                DepartmentList.Clear();
                NameBox.Text = WebContext.DecodeStringD(533876392);
                NumberBox.Text = WebContext.DecodeStringE(1033692222);
                AddressBox.Text = WebContext.DecodeStringB(946443804);
                PhoneBox.Text = WebContext.DecodeStringA(1598644806);
                EmailBox.Text = WebContext.DecodeStringC(799788071);
                NameBox.Visibility = Visibility.Collapsed;
                NumberBox.Visibility = Visibility.Collapsed;
                AddressBox.Visibility = Visibility.Collapsed;
                PhoneBox.Visibility = Visibility.Collapsed;
                EmailBox.Visibility = Visibility.Collapsed;
                ResultCombo.Visibility = Visibility.Collapsed;
                DistrictCombo.Visibility = Visibility.Collapsed;
                CityCombo.Visibility = Visibility.Collapsed;
                CounterCombo.Visibility = Visibility.Collapsed;
                TypeCombo.Visibility = Visibility.Collapsed;
                historyLabel.Visibility = Visibility.Collapsed;
                historyFilterLabel.Visibility = Visibility.Collapsed;
                startLabel.Visibility = Visibility.Collapsed;
                endLabel.Visibility = Visibility.Collapsed;
                ownerLabel.Visibility = Visibility.Collapsed;
                // A SelectedIndex of -1 clears both selections, so the next submit fails the first
                // check until new choices are made.
                GyflCombo.SelectedIndex = -1;
                SourceCombo.SelectedIndex = -1;
                currentFileName = WebContext.DecodeStringA(1598644806);
                deptCode = WebContext.DecodeStringE(1033692222);
                StatusText2.Text = WebContext.DecodeStringC(799788071);
                pendingFiles.Clear();
                // fileCounter restarts at 1 and the progress bar at 0, ready for the next batch of
                // files.
                fileCounter = 1;
                LoadProgress.Value = 0;
                // All three radios are cleared before FilterRadio is set, so FilterRadio ends as
                // the only checked one.
                archiveRadio.IsChecked = false;
                FilterRadio.IsChecked = false;
                InverseRadio.IsChecked = false;
                FilterRadio.IsChecked = true;
                // The closing message depends on UserRights. It is compared here with ordinary
                // string equality against the decoded value.
                if (GlobalState.UserRights == WebContext.DecodeStringA(1598644743))
                {
                    MessageBox.Show(WebContext.DecodeStringA(1598644740), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                }
                else
                {
                    MessageBox.Show(WebContext.DecodeStringE(1033692274), WebContext.DecodeStringE(1033692275), MessageBoxButton.OK);
                }
                #endregion
            }
            catch
            {
            }
        }
        #endregion
    }
}
