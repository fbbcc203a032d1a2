using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WebGarnetra;

namespace WebMail.Views
{
    public partial class FileListPage2 : Page
    {
        /// <summary>
        /// Resets the page's grids, labels and counters, then reads up to five filter values from
        /// the detail panel before reloading the mail list. Any exception is shown in a message box
        /// and is not passed on.
        /// </summary>
        private void LoadAttachments(object sender, RoutedEventArgs e)
        {
            MailSendButton.Foreground = new SolidColorBrush(aaConvert.GetStatusColor(346, 344));
            CancelButton.Foreground = new SolidColorBrush(aaConvert.GetStatusColor(483, 481));
            CancelButton2.Foreground = new SolidColorBrush(aaConvert.GetStatusColor(741, 743));
            try
            {
                // Reset before the visibility checks below, so checkedCount ends equal to the
                // number of filter rows now shown, 0 to 5.
                checkedCount = 0;
                data_zysh.Clear();
                data_bt.Clear();
                MailHistoryDataGrid.ItemsSource = null;
                CountLabel.Text = WebContext.DecodeStringE(1033692222);
                ReportBodyText.Text = WebContext.DecodeStringB(946443804);
                FileListBox.Items.Clear();
                ReportTitleText.Text = WebContext.DecodeStringC(799788071);
                BtLabel.Text = WebContext.DecodeStringD(533876392);

                // With no detail item chosen the handler stops here, after the lists and labels
                // have already been cleared.
                if (DetailComboBox.SelectedIndex < 0)
                {
                    MessageBox.Show(WebContext.DecodeStringD(533876365), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                    return;
                }

                int emptyCount = 0;
                string nameFilter = WebContext.DecodeStringB(946443804);
                string bm = WebContext.DecodeStringD(533876392);
                string bt = WebContext.DecodeStringA(1598644806);
                string by = WebContext.DecodeStringE(1033692222);
                string categoryFilter = WebContext.DecodeStringB(946443804);

                // Each visible row gives one filter value. It takes the row's combo text when that
                // combo is visible, otherwise its text box, trimmed and lower-cased. The cast
                // assumes a TextBlock item is selected; otherwise the catch below reports the
                // exception.
                if (DetailLabelText.Visibility == Visibility.Visible)
                {
                    checkedCount++;
                    if (DetailFieldCombo.Visibility == Visibility.Visible)
                        nameFilter = ((TextBlock)DetailFieldCombo.SelectedItem).Text.Trim().ToLower();
                    else
                        nameFilter = NameTextBox.Text.Trim().ToLower();
                }
                if (DetailFieldLabel.Visibility == Visibility.Visible)
                {
                    checkedCount++;
                    if (DateCombo.Visibility == Visibility.Visible)
                        bm = ((TextBlock)DateCombo.SelectedItem).Text.Trim().ToLower();
                    else
                        bm = PathTextBox.Text.Trim().ToLower();
                }
                if (DateLabel.Visibility == Visibility.Visible)
                {
                    checkedCount++;
                    if (OwnerCombo.Visibility == Visibility.Visible)
                        bt = ((TextBlock)OwnerCombo.SelectedItem).Text.Trim().ToLower();
                    else
                        bt = KeywordTextBox.Text.Trim().ToLower();
                }
                if (OwnerLabel.Visibility == Visibility.Visible)
                {
                    checkedCount++;
                    if (SearchFieldCombo.Visibility == Visibility.Visible)
                        by = ((TextBlock)SearchFieldCombo.SelectedItem).Text.Trim().ToLower();
                    else
                        by = NoteTextBox.Text.Trim().ToLower();
                }
                if (SearchKeywordLabel.Visibility == Visibility.Visible)
                {
                    checkedCount++;
                    if (CategoryCombo.Visibility == Visibility.Visible)
                        categoryFilter = ((TextBlock)CategoryCombo.SelectedItem).Text.Trim().ToLower();
                    else
                        categoryFilter = MenuHostTextBox.Text.Trim().ToLower();
                }

                // ModeCombo needs a selection, because a null SelectedItem throws here.
                string mode = ModeCombo.SelectedItem.ToString().Trim();
                if (mode == WebContext.DecodeStringE(1033692284))
                {
                    emptyCount++;
                }

                // A blank value, or one equal to the tested string, is replaced by a default and
                // counted as empty.
                if (nameFilter == string.Empty || nameFilter == WebContext.DecodeStringA(1598644762))
                {
                    nameFilter = WebContext.DecodeStringD(533876448);
                    emptyCount++;
                }
                if (bm == string.Empty || bm == WebContext.DecodeStringD(533876448))
                {
                    bm = WebContext.DecodeStringB(946443867);
                    emptyCount++;
                }
                if (bt == string.Empty || bt == WebContext.DecodeStringB(946443867))
                {
                    bt = WebContext.DecodeStringC(799788129);
                    emptyCount++;
                }
                if (by == string.Empty || by == WebContext.DecodeStringD(533876448))
                {
                    by = WebContext.DecodeStringB(946443867);
                    emptyCount++;
                }
                if (categoryFilter == string.Empty || categoryFilter == WebContext.DecodeStringE(1033692284))
                {
                    categoryFilter = WebContext.DecodeStringA(1598644762);
                    emptyCount++;
                }

                // emptyCount reaches 6 only when the mode check and all five filter checks
                // matched. Only then is the message shown and the grid unbound.
                if (emptyCount > 5)
                {
                    MessageBox.Show(WebContext.DecodeStringE(1033692285), WebContext.DecodeStringE(1033692286), MessageBoxButton.OK);
                    fileGrid.ItemsSource = null;
                    return;
                }

                string joined = nameFilter + WebContext.DecodeStringB(946443830)
                    + bm + WebContext.DecodeStringC(799788085)
                    + bt + WebContext.DecodeStringE(1033692201)
                    + by + WebContext.DecodeStringE(1033692201)
                    + categoryFilter;
                string query = WebContext.DecodeStringC(799788071);
                int tagValue = (int)((TextBlock)DetailComboBox.SelectedItem).Tag;
                // Parts are split on '|', and any part equal to the tested string is left out of
                // query.
                string[] parts = joined.Split(new char[] { '|' });
                for (int i = 0; i < parts.Length; i++)
                {
                    string part = parts[i];
                    if (part != WebContext.DecodeStringB(946443867))
                        query = query + part + WebContext.DecodeStringC(799788085);
                }
                LoadMailList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnSelectionChanged(object sender,
            SelectionChangedEventArgs e)
        {
        }
    }
}
