/*
 * Runs a search over the UploadedFile2 records in domainContext.gyzyfbs and shows the matches on
 * this page. LoadMailList first resets the page's result controls and counters, then reads up to
 * five criteria plus a ModeCombo value from whichever input controls are visible. It joins the
 * non-default criteria into the '|'-separated filter.DelimitedValues, picks a MailFilter predicate
 * from the piece count and ModeCombo value, and orders the matches. It hands them to LoadFileList
 * together with the checkedCount and searchKeyword fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WebGarnetra;
using WebMail.Web;
using UserProfile = WebMail.Web.UserProfile;

namespace WebMail.Views
{
    public partial class FileListPage2 : Page
    {
        /// <summary>
        /// Resets and fills the result area from the current search inputs; every failure inside
        /// the try, including a bad cast of a combo item, ends in a message box instead of
        /// propagating.
        /// </summary>
        private void LoadMailList()
        {
            ErrorWindow.SetForeground(MailSendButton, new SolidColorBrush(aaConvert.GetStatusColor(847, 845)), 295, 368);
            ErrorWindow.SetForeground(CancelButton, new SolidColorBrush(aaConvert.GetStatusColor(751, 749)), 845, 794);
            ErrorWindow.SetForeground(CancelButton2, new SolidColorBrush(aaConvert.GetStatusColor(167, 165)), 314, 365);
            // The resets below run before any validation, so a rejected search still leaves the
            // counters, labels and lists cleared.
            try
            {
                MailFilter filter = new MailFilter();
                // checkedCount is a field, not a local; it counts the visible criteria and is
                // later passed to LoadFileList, so it must be zeroed on each run.
                checkedCount = 0;
                data_zysh.Clear();
                data_bt.Clear();
                WebGarnetra.ServiceReference1.UploadRequest.SetItemsSource(MailHistoryDataGrid, null, 989, 980);
                WebGarnetra.ServiceReference_WebMail.IsFileexcistResponseBody.SetTextBlockText(CountLabel, WebContext.DecodeStringC(799788071), 110, 79);
                WebGarnetra.ServiceReference_WebMail.IsFileexcistResponseBody.SetTextBlockText(ReportBodyText, WebContext.DecodeStringD(533876392), 202, 235);
                WebGarnetra.ServiceReference_WebMail.SendResponseBody.GetItemCollection(FileListBox, 16, 116).Clear();
                WebGarnetra.ServiceReference_WebMail.IsFileexcistResponseBody.SetTextBlockText(ReportTitleText, WebContext.DecodeStringB(946443804), 810, 779);
                WebGarnetra.ServiceReference_WebMail.IsFileexcistResponseBody.SetTextBlockText(BtLabel, WebContext.DecodeStringA(1598644806), 657, 688);

                // A DetailComboBox selection is required because its selected TextBlock's tag
                // later becomes filter.ExpectedCategoryId; with nothing selected the search stops
                // after the reset.
                if (WebGarnetra.ServiceReference_WebMail.WebMailServiceSoapClient.GetSelectedIndex(DetailComboBox, 582, 549) < 0)
                {
                    UserMessage.ShowMessageBox(WebContext.DecodeStringA(1598644741), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK, 602, 619);
                    return;
                }

                // Each criterion starts from a preset value, so a hidden input keeps its preset
                // and is counted as defaulted by the checks further down.
                int defaultCount = 0;
                string detailValue = WebContext.DecodeStringD(533876392);
                string dateValue = WebContext.DecodeStringA(1598644806);
                string ownerValue = WebContext.DecodeStringE(1033692222);
                string searchValue = WebContext.DecodeStringC(799788071);
                string categoryValue = WebContext.DecodeStringD(533876392);
                filter.ExpectedYear = WebContext.DecodeStringB(946443804);

                // Every criterion uses the same pattern: a visible label means the criterion is in
                // use and adds one to checkedCount. A visible combo then supplies the text of its
                // selected TextBlock, otherwise the paired text box does. The text is trimmed and
                // lowercased before use.
                if (SettingsPage.GetVisibility(DetailLabelText, 298, 320) == Visibility.Visible)
                {
                    checkedCount++;
                    if (SettingsPage.GetVisibility(DetailFieldCombo, 428, 454) == Visibility.Visible)
                    {
                        // The detail value is passed through ToLowerText twice, unlike the other
                        // four criteria.
                        detailValue = WebGarnetra.ServiceReference_WebMail.SendRequestBody.ToLowerText(WebGarnetra.ServiceReference_WebMail.SendRequestBody.ToLowerText(WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(UploadFileInfo.GetText((TextBlock)GetSelectedItemValue(DetailFieldCombo, 836, 829), 584, 611), 63, 5), 443, 455), 566, 586);
                    }
                    else
                    {
                        detailValue = WebGarnetra.ServiceReference_WebMail.SendRequestBody.ToLowerText(WebGarnetra.ServiceReference_WebMail.SendRequestBody.ToLowerText(WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(WebGarnetra.ServiceReference_WebMail.FileDeleteResponseBody.GetTextBoxText(NameTextBox, 316, 320), 587, 625), 488, 404), 67, 63);
                    }
                }

                if (SettingsPage.GetVisibility(DetailFieldLabel, 227, 137) == Visibility.Visible)
                {
                    checkedCount++;
                    if (SettingsPage.GetVisibility(DateCombo, 765, 663) == Visibility.Visible)
                    {
                        dateValue = WebGarnetra.ServiceReference_WebMail.SendRequestBody.ToLowerText(WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(UploadFileInfo.GetText((TextBlock)GetSelectedItemValue(DateCombo, 444, 453), 330, 353), 648, 690), 641, 765);
                    }
                    else
                    {
                        dateValue = WebGarnetra.ServiceReference_WebMail.SendRequestBody.ToLowerText(WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(WebGarnetra.ServiceReference_WebMail.FileDeleteResponseBody.GetTextBoxText(PathTextBox, 712, 692), 188, 134), 623, 531);
                    }
                }

                if (SettingsPage.GetVisibility(DateLabel, 219, 177) == Visibility.Visible)
                {
                    checkedCount++;
                    if (SettingsPage.GetVisibility(OwnerCombo, 432, 474) == Visibility.Visible)
                    {
                        ownerValue = WebGarnetra.ServiceReference_WebMail.SendRequestBody.ToLowerText(WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(UploadFileInfo.GetText((TextBlock)GetSelectedItemValue(OwnerCombo, 451, 442), 524, 551), 880, 842), 734, 674);
                    }
                    else
                    {
                        ownerValue = WebGarnetra.ServiceReference_WebMail.SendRequestBody.ToLowerText(WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(WebGarnetra.ServiceReference_WebMail.FileDeleteResponseBody.GetTextBoxText(KeywordTextBox, 284, 352), 827, 769), 300, 336);
                    }
                }

                if (SettingsPage.GetVisibility(OwnerLabel, 424, 450) == Visibility.Visible)
                {
                    checkedCount++;
                    if (SettingsPage.GetVisibility(SearchFieldCombo, 1007, 901) == Visibility.Visible)
                    {
                        searchValue = WebGarnetra.ServiceReference_WebMail.SendRequestBody.ToLowerText(WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(UploadFileInfo.GetText((TextBlock)GetSelectedItemValue(SearchFieldCombo, 734, 679), 432, 411), 233, 211), 744, 660);
                    }
                    else
                    {
                        searchValue = WebGarnetra.ServiceReference_WebMail.SendRequestBody.ToLowerText(WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(WebGarnetra.ServiceReference_WebMail.FileDeleteResponseBody.GetTextBoxText(NoteTextBox, 419, 479), 54, 12), 13, 113);
                    }
                }

                if (SettingsPage.GetVisibility(SearchKeywordLabel, 638, 532) == Visibility.Visible)
                {
                    checkedCount++;
                    if (SettingsPage.GetVisibility(CategoryCombo, 876, 774) == Visibility.Visible)
                    {
                        categoryValue = WebGarnetra.ServiceReference_WebMail.SendRequestBody.ToLowerText(WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(UploadFileInfo.GetText((TextBlock)GetSelectedItemValue(CategoryCombo, 184, 193), 528, 571), 603, 609), 850, 814);
                    }
                    else
                    {
                        categoryValue = WebGarnetra.ServiceReference_WebMail.SendRequestBody.ToLowerText(WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(WebGarnetra.ServiceReference_WebMail.FileDeleteResponseBody.GetTextBoxText(MenuHostTextBox, 922, 998), 906, 944), 460, 432);
                    }
                }

                // ModeCombo's selected item, converted to text and trimmed, overwrites the preset
                // ExpectedYear; its value later decides whether the year-aware predicates are
                // used.
                filter.ExpectedYear = WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(WebGarnetra.ServiceReference_WebMail.FileDeleteResponseBody.ConvertToText(GetSelectedItemValue(ModeCombo, 595, 554), 480, 385), 9, 51);
                if (IndentifyCodeClass.AreCodesEqual(filter.ExpectedYear, WebContext.DecodeStringC(799788129), 964, 1008))
                {
                    defaultCount++;
                }

                // Each of the five criteria is normalised the same way: an empty string or one
                // specific decoded value is replaced by a decoded placeholder and adds one to
                // defaultCount.
                if (IndentifyCodeClass.AreCodesEqual(detailValue, string.Empty, 914, 934)
                    || IndentifyCodeClass.AreCodesEqual(detailValue, WebContext.DecodeStringE(1033692284), 1016, 972))
                {
                    detailValue = WebContext.DecodeStringA(1598644762);
                    defaultCount++;
                }

                if (IndentifyCodeClass.AreCodesEqual(dateValue, string.Empty, 38, 18)
                    || IndentifyCodeClass.AreCodesEqual(dateValue, WebContext.DecodeStringA(1598644762), 636, 584))
                {
                    dateValue = WebContext.DecodeStringD(533876448);
                    defaultCount++;
                }

                if (IndentifyCodeClass.AreCodesEqual(ownerValue, string.Empty, 889, 845)
                    || IndentifyCodeClass.AreCodesEqual(ownerValue, WebContext.DecodeStringD(533876448), 1001, 989))
                {
                    ownerValue = WebContext.DecodeStringB(946443867);
                    defaultCount++;
                }

                if (IndentifyCodeClass.AreCodesEqual(searchValue, string.Empty, 312, 268)
                    || IndentifyCodeClass.AreCodesEqual(searchValue, WebContext.DecodeStringA(1598644762), 727, 739))
                {
                    searchValue = WebContext.DecodeStringD(533876448);
                    defaultCount++;
                }

                if (IndentifyCodeClass.AreCodesEqual(categoryValue, string.Empty, 352, 340)
                    || IndentifyCodeClass.AreCodesEqual(categoryValue, WebContext.DecodeStringC(799788129), 158, 170))
                {
                    categoryValue = WebContext.DecodeStringE(1033692284);
                    defaultCount++;
                }

                // defaultCount can reach at most six (the mode check plus five criteria), so this
                // triggers only when all six are defaulted, e.g. 1 + 5 = 6 > 5; the search is then
                // refused and fileGrid is cleared.
                if (defaultCount > 5)
                {
                    UserMessage.ShowMessageBox(WebContext.DecodeStringC(799788134), WebContext.DecodeStringC(799788135), MessageBoxButton.OK, 763, 714);
                    WebGarnetra.ServiceReference1.UploadRequest.SetItemsSource(fileGrid, null, 15, 6);
                    return;
                }

                IEnumerable<UploadedFile2> records = null;
                // The nine slots alternate criterion values (even indexes) with decoded separator
                // strings (odd indexes), so the joined text can be split back into pieces on '|'.
                string[] values = new string[9];
                values[0] = detailValue;
                values[1] = WebContext.DecodeStringC(799788085);
                values[2] = dateValue;
                values[3] = WebContext.DecodeStringE(1033692201);
                values[4] = ownerValue;
                values[5] = WebContext.DecodeStringA(1598644843);
                values[6] = searchValue;
                values[7] = WebContext.DecodeStringA(1598644843);
                values[8] = categoryValue;
                string joined = WebGarnetra.ServiceReference_WebMail.IsFileexcistResponse.JoinStrings(values, 819, 799);
                filter.DelimitedValues = WebContext.DecodeStringB(946443804);
                // The category id is the Tag of DetailComboBox's selected TextBlock cast to int; a
                // Tag of another type throws and lands in the catch.
                filter.ExpectedCategoryId = (int)UserProfile.GetElementTag((TextBlock)GetSelectedItemValue(DetailComboBox, 531, 618), 628, 574);

                // The joined criteria are split on '|', and each piece that differs from one
                // decoded value is appended to DelimitedValues followed by a decoded suffix.
                // Pieces equal to that value are left out of the filter.
                string[] parts = WebGarnetra.ServiceReference_WebMail.SendResponseBody.SplitText(joined, new char[] { '|' }, 73, 45);
                for (int i = 0; i < parts.Length; i++)
                {
                    string part = parts[i];
                    if (WebGarnetra.ServiceReference_WebMail.FileDeleteCompletedEventArgs.AreDifferent(part, WebContext.DecodeStringC(799788129), 336, 313))
                    {
                        filter.DelimitedValues = CryptoHelper.ConcatThree(filter.DelimitedValues, part, WebContext.DecodeStringC(799788085), 439, 402);
                    }
                }

                // The ModeCombo value chooses between the plain MailFilter predicates and the
                // ...AndYear variants, which presumably also test ExpectedYear.
                if (IndentifyCodeClass.AreCodesEqual(filter.ExpectedYear, WebContext.DecodeStringE(1033692284), 714, 766))
                {
                    // The number of '|'-separated pieces selects the predicate arity: for example,
                    // three pieces use MatchesThreeTokens, and five or more all fall to
                    // MatchesFiveTokens.
                    int partCount = WebGarnetra.ServiceReference_WebMail.SendResponseBody.SplitText(filter.DelimitedValues, new char[] { '|' }, 852, 816).Length;
                    if (partCount == 1)
                    {
                        // Every branch sorts the same way: descending by GetIsReviewed, then
                        // descending by GetUploadTime.
                        records = domainContext.gyzyfbs.Where(filter.MatchesOneToken).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
                    }
                    else if (partCount == 2)
                    {
                        records = domainContext.gyzyfbs.Where(filter.MatchesTwoTokens).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
                    }
                    else if (partCount == 3)
                    {
                        records = domainContext.gyzyfbs.Where(filter.MatchesThreeTokens).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
                    }
                    else if (partCount == 4)
                    {
                        records = domainContext.gyzyfbs.Where(filter.MatchesFourTokens).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
                    }
                    else if (partCount >= 5)
                    {
                        records = domainContext.gyzyfbs.Where(filter.MatchesFiveTokens).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
                    }
                }
                else
                {
                    // This branch uses string.Split, which always returns at least one element, so
                    // one of the five predicates is always chosen here.
                    int partCount = filter.DelimitedValues.Split(new char[] { '|' }).Length;
                    if (partCount == 1)
                    {
                        records = domainContext.gyzyfbs.Where(filter.MatchesOneTokenAndYear).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
                    }
                    else if (partCount == 2)
                    {
                        records = domainContext.gyzyfbs.Where(filter.MatchesTwoTokensAndYear).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
                    }
                    else if (partCount == 3)
                    {
                        records = domainContext.gyzyfbs.Where(filter.MatchesThreeTokensAndYear).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
                    }
                    else if (partCount == 4)
                    {
                        records = domainContext.gyzyfbs.Where(filter.MatchesFourTokensAndYear).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
                    }
                    else if (partCount >= 5)
                    {
                        records = domainContext.gyzyfbs.Where(filter.MatchesFiveTokensAndYear).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
                    }
                }

                // records is a deferred LINQ query: Count() runs the filter once, and LoadFileList
                // and any later use of currentPageRecords run it again over gyzyfbs as it is at
                // that moment.
                if (records.Count() > 0)
                {
                    // The stored query lets other code reuse this page's result set without
                    // rebuilding the filter.
                    LoadFileList(checkedCount, records, searchKeyword);
                    currentPageRecords = records;
                }
                else
                {
                    // With no matches fileGrid is cleared, while the MailHistoryDataGrid reset at
                    // the start stays in place.
                    fileGrid.ItemsSource = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the reset, the input reads or the query is shown as its
                // message only, and the page keeps whatever state it reached.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
