/*
 * Event handlers for the upload page's search, attachment and category controls. RunSearch gathers
 * up to six criteria from whichever form fields are visible and calls LoadMailItems unless every
 * one is blank. LoadAttachments fills AttachmentList from the selected FileGrid row and stores the
 * row's uploader list in currentFolder2. CheckFileExists reads currentFolder2, so it only gives
 * meaningful results after LoadAttachments has run for the current row. HandleSelectionChanged
 * rebuilds the five-slot entry form from a category record and lists that category's uploads in
 * SourceCombo. Each handler catches every exception and does nothing with it, so a failure simply
 * ends the handler.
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
using System.IO.IsolatedStorage;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using WebGarnetra;
using WebMail.Web;
using WebGarnetra.ServiceReference_WebMail;
using UserProfile = WebMail.Web.UserProfile;

namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        //查询
        private void RunSearch(object sender, RoutedEventArgs e)
        {
            try
            {
                // Results, the attachment list and the detail text are reset before validation, so
                // they are cleared even when the search is refused below.
                pageIndex = 0;
                data_zysh.Clear();
                data_bt.Clear();
                AttachmentList.Items.Clear();
                DetailText.Text = WebContext.DecodeStringD(533876392);
                // A search needs a RecordCombo selection. Without one, a message box is shown and
                // nothing else runs.
                if (RecordCombo.SelectedIndex < 0)
                {
                    MessageBox.Show(WebContext.DecodeStringD(533876365), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                    return;
                }

                // Each criterion starts from a decoded default and is replaced only when its label
                // is visible. pageIndex is incremented once per visible label, so with two labels
                // visible it ends at 2.
                int emptyCount = 0;
                string type = WebContext.DecodeStringB(946443804);
                string status = WebContext.DecodeStringD(533876392);
                string owner = WebContext.DecodeStringA(1598644806);
                string date = WebContext.DecodeStringE(1033692222);
                string size = WebContext.DecodeStringB(946443804);

                // For each visible criterion, the selected TextBlock of the combo box checked next
                // is used if that combo box is visible, otherwise the text box. The value is
                // trimmed and lower-cased. If a visible combo box has no selection, the cast
                // dereferences null and the catch ends the search.
                if (TypeLabel.Visibility == Visibility.Visible)
                {
                    pageIndex++;
                    if (StatusComboBox.Visibility == Visibility.Visible)
                    {
                        type = ((TextBlock)StatusComboBox.SelectedItem).Text.Trim().ToLower();
                    }
                    else
                    {
                        type = TypeTextBox.Text.Trim().ToLower();
                    }
                }
                if (StatusLabel.Visibility == Visibility.Visible)
                {
                    pageIndex++;
                    if (OwnerComboBox.Visibility == Visibility.Visible)
                    {
                        status = ((TextBlock)OwnerComboBox.SelectedItem).Text.Trim().ToLower();
                    }
                    else
                    {
                        status = StatusTextBox.Text.Trim().ToLower();
                    }
                }
                if (OwnerLabel.Visibility == Visibility.Visible)
                {
                    pageIndex++;
                    if (DateComboBox.Visibility == Visibility.Visible)
                    {
                        owner = ((TextBlock)DateComboBox.SelectedItem).Text.Trim().ToLower();
                    }
                    else
                    {
                        owner = OwnerTextBox.Text.Trim().ToLower();
                    }
                }
                if (DateLabel.Visibility == Visibility.Visible)
                {
                    pageIndex++;
                    if (SizeComboBox.Visibility == Visibility.Visible)
                    {
                        date = ((TextBlock)SizeComboBox.SelectedItem).Text.Trim().ToLower();
                    }
                    else
                    {
                        date = DateTextBox.Text.Trim().ToLower();
                    }
                }
                if (SizeLabel.Visibility == Visibility.Visible)
                {
                    pageIndex++;
                    if (SortComboBox.Visibility == Visibility.Visible)
                    {
                        size = ((TextBlock)SortComboBox.SelectedItem).Text.Trim().ToLower();
                    }
                    else
                    {
                        size = SizeTextBox.Text.Trim().ToLower();
                    }
                }

                // emptyCount can reach at most 6: one for MainCombo and one for each of the five
                // criteria. A criterion counts as blank when it is empty or equals its decoded
                // placeholder.
                string mainValue = MainCombo.SelectedItem.ToString().Trim();
                if (mainValue == WebContext.DecodeStringE(1033692284))
                {
                    emptyCount++;
                }
                if (type == string.Empty || type == WebContext.DecodeStringA(1598644762))
                {
                    emptyCount++;
                }
                if (status == string.Empty || status == WebContext.DecodeStringD(533876448))
                {
                    emptyCount++;
                }
                if (owner == string.Empty || owner == WebContext.DecodeStringB(946443867))
                {
                    emptyCount++;
                }
                if (date == string.Empty || date == WebContext.DecodeStringD(533876448))
                {
                    emptyCount++;
                }
                if (size == string.Empty || size == WebContext.DecodeStringE(1033692284))
                {
                    emptyCount++;
                }

                // The count only exceeds 5 when all six checks matched. In that case the grid is
                // emptied and no query is made, so a single filled field is enough to proceed.
                if (emptyCount > 5)
                {
                    MessageBox.Show(WebContext.DecodeStringE(1033692285), WebContext.DecodeStringE(1033692286), MessageBoxButton.OK);
                    FileGrid.ItemsSource = null;
                    return;
                }

                LoadMailItems();
            }
            catch
            {
            }
        }

        private void LoadAttachments(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The selected grid row is cast to FileRecord. A null selection throws here, and
                // the outer catch leaves the earlier detail text in place.
                CodeChecker checker = new CodeChecker();
                currentFolder2 = WebContext.DecodeStringD(533876392);
                FileRecord record = (FileRecord)FileGrid.SelectedItem;
                // The row's UploaderName is kept in currentFolder2 for CheckFileExists, which
                // splits it on '|' to decide access.
                currentFolder2 = record.UploaderName;
                try
                {
                    // SourceFileName and fileurl are parallel '|'-separated lists. The loop runs
                    // over urls, so if names has fewer entries the index throws and the inner
                    // catch empties the list. Each TextBlock carries its URL in Tag for
                    // CheckFileExists.
                    string[] names = record.SourceFileName.Split(new char[] { '|' });
                    string[] urls = record.fileurl.Split(new char[] { '|' });
                    AttachmentList.Items.Clear();
                    for (int i = 0; i < urls.Length; i++)
                    {
                        TextBlock item = new TextBlock();
                        item.FontSize = 12;
                        item.Tag = urls[i];
                        item.Text = names[i];
                        AttachmentList.Items.Add(item);
                    }
                }
                catch
                {
                    AttachmentList.Items.Clear();
                }

                // The record's Owner becomes CodeText, and users are filtered with
                // checker.IsCodeValid. Details from the first match fill DetailText; otherwise
                // DetailText gets a decoded fallback string.
                checker.CodeText = record.Owner;
                IEnumerable<UserProfile> users = domainContext.Users.Where(checker.IsCodeValid);
                if (users.Count() > 0)
                {
                    DetailText.Text = string.Concat(new string[]
                    {
                        WebContext.DecodeStringE(1033692287),
                        checker.CodeText,
                        WebContext.DecodeStringE(1033692280),
                        users.First().FullName.Trim(),
                        WebContext.DecodeStringE(1033692281),
                        users.First().Department.Trim(),
                        WebContext.DecodeStringE(1033692282)
                    });
                }
                else
                {
                    DetailText.Text = WebContext.DecodeStringA(1598644806);
                }
            }
            catch
            {
            }
        }

        private void HandleEmptyClick(object sender, MouseButtonEventArgs e)
        {
        }

        private void CheckFileExists(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // This handler only acts on a selected attachment.
                if (AttachmentList.SelectedIndex < 0)
                {
                    return;
                }

                // The current user's key is UserName, a decoded separator and DisplayName. Access
                // is granted if currentFolder2 contains that exact key after splitting on '|', or
                // if any entry passes IsOwnDepartment. For example, "x|y" is checked as "x" and
                // "y".
                string userKey = GlobalState.UserName + WebContext.DecodeStringC(799788048) + GlobalState.DisplayName;
                bool matched = false;
                string[] parts = currentFolder2.Split(new char[] { '|' });
                IEnumerable<string> hits = parts.Where(IsOwnDepartment);
                if (hits.Count() > 0)
                {
                    matched = true;
                }
                else
                {
                    matched = false;
                }

                if (!parts.Contains(userKey.Trim()) && !matched)
                {
                    MessageBox.Show(WebContext.DecodeStringA(1598644763), WebContext.DecodeStringA(1598644760), MessageBoxButton.OK);
                    return;
                }

                TextBlock selected = (TextBlock)AttachmentList.SelectedItem;
                string filePath = (string)selected.Tag;
                // The service receives the raw Tag value. filePath is reformatted only after the
                // call starts, and that formatted form is kept in selectedFileName.
                mailClient.IsFileexcistCompleted += new EventHandler<IsFileexcistCompletedEventArgs>(OnIsFileExistCompleted);
                mailClient.IsFileexcistAsync(filePath);
                filePath = string.Format(WebContext.DecodeStringD(533876470), WebContext.DecodeStringD(533876469) + filePath);
                selectedFileName = filePath;
            }
            catch
            {
            }
        }

        //选择分类：按分类设置修改表单，列出本人在该分类下发布的资源
        private void HandleSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                FileFilter filter = new FileFilter();
                // The selected TextBlock's DataContext holds the category id as an int. If no
                // category matches, First throws and the form is left unchanged.
                filter.TargetId = (int)((TextBlock)GyflCombo.SelectedItem).DataContext;
                FileCategory category = domainContext.gyfls.Where(filter.MatchesId).First();
                // After one decoded substring is replaced and the result trimmed, CategoryName
                // splits on spaces into slot titles. CategoryDescription splits on '|' into
                // per-slot option lists. The three arrays line up by index across the five slots.
                string[] titles = category.CategoryName.Replace(WebContext.DecodeStringE(1033692201), WebContext.DecodeStringE(1033692173)).Trim().Split(' ');
                string[] values = category.CategoryDescription.Split('|');
                TextBlock[] labels = { historyLabel, historyFilterLabel, startLabel, endLabel, ownerLabel };
                ComboBox[] combos = { ResultCombo, DistrictCombo, CityCombo, CounterCombo, TypeCombo };
                TextBox[] boxes = { NameBox, NumberBox, AddressBox, PhoneBox, EmailBox };
                for (int i = 0; i < labels.Length; i++)
                {
                    // Slot i is shown only if a title exists for it; for example, three titles
                    // show slots 0 to 2 and collapse 3 and 4. A slot whose option string equals
                    // the decoded marker gets a text box, and any other slot gets a combo box.
                    // Missing option entries default to that marker, so they fall back to a text
                    // box.
                    string options = i < values.Length ? values[i] : WebContext.DecodeStringE(1033692173);
                    bool shown = i < titles.Length;
                    labels[i].Text = shown ? titles[i] : WebContext.DecodeStringE(1033692222);
                    labels[i].Visibility = shown ? Visibility.Visible : Visibility.Collapsed;
                    combos[i].Visibility = shown && options != WebContext.DecodeStringE(1033692173) ? Visibility.Visible : Visibility.Collapsed;
                    boxes[i].Visibility = shown && options == WebContext.DecodeStringE(1033692173) ? Visibility.Visible : Visibility.Collapsed;
                    // Every combo box is cleared, including hidden ones, so stale options from a
                    // previous category do not remain.
                    combos[i].Items.Clear();
                    if (combos[i].Visibility == Visibility.Visible)
                    {
                        // Four decoded substrings are each replaced by the marker string before
                        // the options are split on spaces into one TextBlock per option.
                        options = options.Replace(WebContext.DecodeStringE(1033692170), WebContext.DecodeStringE(1033692173)).Replace(WebContext.DecodeStringE(1033692172), WebContext.DecodeStringE(1033692173));
                        options = options.Replace(WebContext.DecodeStringE(1033692175), WebContext.DecodeStringE(1033692173)).Replace(WebContext.DecodeStringE(1033692174), WebContext.DecodeStringE(1033692173));
                        foreach (string option in options.Trim().Split(' '))
                        {
                            TextBlock item = new TextBlock();
                            item.FontSize = 12;
                            item.Text = option;
                            combos[i].Items.Add(item);
                        }
                    }
                }

                SourceCombo.Items.Clear();
                // Uploads matching the category are listed newest first by upload time. In each
                // description, a decoded string is replaced before that same string is appended as
                // the separator ahead of UploadTime. The upload's ID is kept in Tag.
                foreach (UploadedFile2 file in domainContext.gyzyfbs.Where(filter.MatchesTarget).OrderByDescending(GetUploadTime))
                {
                    TextBlock item = new TextBlock();
                    item.FontSize = 12;
                    item.Text = file.FileDescription.Replace(WebContext.DecodeStringE(1033692201), WebContext.DecodeStringE(1033692171)) + WebContext.DecodeStringE(1033692201) + file.UploadTime;
                    item.Tag = file.ID;
                    SourceCombo.Items.Add(item);
                }
            }
            catch
            {
            }
        }
    }
}
