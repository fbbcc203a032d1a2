/*
 * Fills the page's search form when the folder selection changes, using the first category in
 * domainContext.gyfls that passes IsSelectedCategory. The category's CategoryName does two jobs: a
 * cleaned copy becomes the stored search keyword, and its space-separated words become the labels
 * of up to five form rows. Its CategoryDescription is read as '|'-separated segments, with one
 * segment per row in the same order. A segment either fills that row's combo box with a header
 * item plus one item per value, or, when it equals a particular decoded string, shows the row's
 * text box instead. A last pass hides the inputs of every row whose label is not shown, and with
 * no matching category the whole detail panel is collapsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WebGarnetra;
using WebMail.Web;

namespace WebMail.Views
{
    public partial class FileListPage2 : Page
    {
        /// <summary>
        /// Runs on each selection change and rebuilds the form in place from the chosen category.
        /// Nothing is returned; the only outputs are control visibility, control contents and the
        /// searchKeyword field.
        /// </summary>
        void OnFolderSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The outer try has an empty catch, so any exception outside the five per-row try
            // blocks ends the handler quietly. The controls then keep whatever state they had
            // reached.
            try
            {
                // The panel is made visible before any lookup. Only the no-match branch at the end
                // collapses it again.
                DetailStackPanel.Visibility = System.Windows.Visibility.Visible;
                // These initial values come from WebContext decode calls. Each is replaced below
                // whenever a category matches.
                string labelText = WebContext.DecodeStringB(946443804);
                string fieldSpec = WebContext.DecodeStringD(533876392);
                string detailValues = WebContext.DecodeStringA(1598644806);
                string dateValues = WebContext.DecodeStringE(1033692222);
                string ownerValues = WebContext.DecodeStringC(799788071);
                string searchValues = WebContext.DecodeStringD(533876392);
                string categoryValues = WebContext.DecodeStringE(1033692222);
                // Where is deferred, so Count() and each First() call run the IsSelectedCategory
                // filter over domainContext.gyfls again. Only the first match is ever used.
                IEnumerable<FileCategory> categories = this.domainContext.gyfls.Where(IsSelectedCategory);
                // A count of zero goes to the else branch, which collapses the whole detail panel.
                if (categories.Count() > 0)
                {
                    // The keyword gets one replacement, then a trim, then a second replacement.
                    // The trim therefore runs on the text as it stands after the first
                    // replacement.
                    string keyword = categories.First().CategoryName.Replace(WebContext.DecodeStringB(946443830), WebContext.DecodeStringB(946443821));
                    keyword = keyword.Trim().Replace(WebContext.DecodeStringC(799788048), WebContext.DecodeStringC(799788051));
                    // Saved on the page so that other code in the class can read the keyword of
                    // the current selection.
                    this.searchKeyword = keyword;
                    // The label text is built from the raw CategoryName again, not from the
                    // keyword above. It gets its own replacement and a trim before splitting.
                    labelText = categories.First().CategoryName.Replace(WebContext.DecodeStringD(533876362), WebContext.DecodeStringD(533876453)).Trim();
                    // The description supplies the per-row value lists. It is split on '|'
                    // separately in each row's try block below.
                    fieldSpec = categories.First().CategoryDescription;
                    // Splitting on a single space means that doubled spaces produce empty entries,
                    // which also count toward the label total.
                    string[] labels = labelText.Split(' ');
                    // The word count picks how many of the five labels are shown, filling them in
                    // order from labels[0]. For example, "A B C" gives three labels:
                    // DetailLabelText, DetailFieldLabel and DateLabel are shown, and OwnerLabel
                    // and SearchKeywordLabel are collapsed. A count of one, or of six or more,
                    // matches no branch, so every label keeps the visibility and text it had
                    // before.
                    if (labels.Length == 2)
                    {
                        DetailLabelText.Visibility = System.Windows.Visibility.Visible;
                        DetailFieldLabel.Visibility = System.Windows.Visibility.Visible;
                        DateLabel.Visibility = System.Windows.Visibility.Collapsed;
                        OwnerLabel.Visibility = System.Windows.Visibility.Collapsed;
                        SearchKeywordLabel.Visibility = System.Windows.Visibility.Collapsed;
                        this.DetailLabelText.Text = labels[0];
                        this.DetailFieldLabel.Text = labels[1];
                    }
                    else if (labels.Length == 3)
                    {
                        DetailLabelText.Visibility = System.Windows.Visibility.Visible;
                        DetailFieldLabel.Visibility = System.Windows.Visibility.Visible;
                        DateLabel.Visibility = System.Windows.Visibility.Visible;
                        OwnerLabel.Visibility = System.Windows.Visibility.Collapsed;
                        SearchKeywordLabel.Visibility = System.Windows.Visibility.Collapsed;
                        this.DetailLabelText.Text = labels[0];
                        this.DetailFieldLabel.Text = labels[1];
                        this.DateLabel.Text = labels[2];
                    }
                    else if (labels.Length == 4)
                    {
                        DetailLabelText.Visibility = System.Windows.Visibility.Visible;
                        DetailFieldLabel.Visibility = System.Windows.Visibility.Visible;
                        DateLabel.Visibility = System.Windows.Visibility.Visible;
                        OwnerLabel.Visibility = System.Windows.Visibility.Visible;
                        SearchKeywordLabel.Visibility = System.Windows.Visibility.Collapsed;
                        this.DetailLabelText.Text = labels[0];
                        this.DetailFieldLabel.Text = labels[1];
                        this.DateLabel.Text = labels[2];
                        this.OwnerLabel.Text = labels[3];
                    }
                    else if (labels.Length == 5)
                    {
                        DetailLabelText.Visibility = System.Windows.Visibility.Visible;
                        DetailFieldLabel.Visibility = System.Windows.Visibility.Visible;
                        DateLabel.Visibility = System.Windows.Visibility.Visible;
                        OwnerLabel.Visibility = System.Windows.Visibility.Visible;
                        SearchKeywordLabel.Visibility = System.Windows.Visibility.Visible;
                        this.DetailLabelText.Text = labels[0];
                        this.DetailFieldLabel.Text = labels[1];
                        this.DateLabel.Text = labels[2];
                        this.OwnerLabel.Text = labels[3];
                        this.SearchKeywordLabel.Text = labels[4];
                    }

                    // Each row has its own try, so a short or null description affects only the
                    // rows it cannot supply. If a row's segment is missing, both that row's combo
                    // and its text box are collapsed.
                    try
                    {
                        // Segment 0 feeds the first row. Split always returns at least one
                        // element, so index 0 fails here only when fieldSpec is null.
                        detailValues = fieldSpec.Split('|')[0];
                        // A segment equal to this decoded string selects free-text entry, through
                        // the else branch, instead of a list.
                        if (detailValues != WebContext.DecodeStringB(946443821))
                        {
                            DetailFieldCombo.Visibility = System.Windows.Visibility.Visible;
                            NameTextBox.Visibility = System.Windows.Visibility.Collapsed;
                            // Clearing first keeps entries from an earlier selection from piling
                            // up in the combo.
                            DetailFieldCombo.Items.Clear();
                            // Four replacements and a trim normalise the segment before it is
                            // split on spaces. Changing their order could change the result when
                            // one replacement produces text that a later one matches.
                            detailValues = detailValues.Replace(WebContext.DecodeStringA(1598644746), WebContext.DecodeStringA(1598644853));
                            detailValues = detailValues.Replace(WebContext.DecodeStringC(799788049), WebContext.DecodeStringC(799788048));
                            detailValues = detailValues.Replace(WebContext.DecodeStringD(533876452), WebContext.DecodeStringD(533876453));
                            detailValues = detailValues.Replace(WebContext.DecodeStringE(1033692174), WebContext.DecodeStringE(1033692173));
                            detailValues = detailValues.Trim();
                            // A header TextBlock always takes index 0, so the real values start at
                            // index 1.
                            TextBlock header = new TextBlock();
                            header.FontSize = 12;
                            header.Text = WebContext.DecodeStringA(1598644762);
                            DetailFieldCombo.Items.Add(header);
                            // Each space-separated word becomes one TextBlock item at font size
                            // 12. For example, "x y" gives the items header, "x", "y".
                            foreach (string value in detailValues.Split(' '))
                            {
                                TextBlock item = new TextBlock();
                                item.FontSize = 12;
                                item.Text = value;
                                DetailFieldCombo.Items.Add(item);
                            }
                            // Index 0 is the header, so a freshly built list shows the header
                            // rather than a value.
                            DetailFieldCombo.SelectedIndex = 0;
                        }
                        else
                        {
                            // Only the text box is left visible, so this row takes typed input.
                            DetailFieldCombo.Visibility = System.Windows.Visibility.Collapsed;
                            NameTextBox.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                    catch
                    {
                        // This runs if the segment is missing or fieldSpec is null. Neither the
                        // combo nor the text box is shown for this row.
                        DetailFieldCombo.Visibility = System.Windows.Visibility.Collapsed;
                        NameTextBox.Visibility = System.Windows.Visibility.Collapsed;
                    }

                    try
                    {
                        // Segment 1 feeds the second row, with DateCombo and PathTextBox. A
                        // description with only one '|'-free part throws IndexOutOfRangeException
                        // here, which the catch handles.
                        dateValues = fieldSpec.Split('|')[1];
                        if (dateValues != WebContext.DecodeStringB(946443821))
                        {
                            DateCombo.Visibility = System.Windows.Visibility.Visible;
                            PathTextBox.Visibility = System.Windows.Visibility.Collapsed;
                            DateCombo.Items.Clear();
                            dateValues = dateValues.Replace(WebContext.DecodeStringA(1598644746), WebContext.DecodeStringA(1598644853));
                            dateValues = dateValues.Replace(WebContext.DecodeStringC(799788049), WebContext.DecodeStringC(799788048));
                            dateValues = dateValues.Replace(WebContext.DecodeStringD(533876452), WebContext.DecodeStringD(533876453));
                            dateValues = dateValues.Replace(WebContext.DecodeStringE(1033692174), WebContext.DecodeStringE(1033692173));
                            dateValues = dateValues.Trim();
                            TextBlock header = new TextBlock();
                            header.FontSize = 12;
                            header.Text = WebContext.DecodeStringA(1598644762);
                            DateCombo.Items.Add(header);
                            foreach (string value in dateValues.Split(' '))
                            {
                                TextBlock item = new TextBlock();
                                item.FontSize = 12;
                                item.Text = value;
                                DateCombo.Items.Add(item);
                            }
                            DateCombo.SelectedIndex = 0;
                        }
                        else
                        {
                            DateCombo.Visibility = System.Windows.Visibility.Collapsed;
                            PathTextBox.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                    catch
                    {
                        DateCombo.Visibility = System.Windows.Visibility.Collapsed;
                        PathTextBox.Visibility = System.Windows.Visibility.Collapsed;
                    }

                    try
                    {
                        // Segment 2 feeds the third row, with OwnerCombo and KeywordTextBox.
                        ownerValues = fieldSpec.Split('|')[2];
                        // The test string for this row comes from a different decode call than the
                        // one used for rows 0, 1 and 3. A match leads to the KeywordTextBox
                        // branch.
                        if (ownerValues != WebContext.DecodeStringA(1598644853))
                        {
                            OwnerCombo.Visibility = System.Windows.Visibility.Visible;
                            KeywordTextBox.Visibility = System.Windows.Visibility.Collapsed;
                            OwnerCombo.Items.Clear();
                            // This row's replacement pairs differ from those used for rows 0 and
                            // 1. They run in the order written, before the trim.
                            ownerValues = ownerValues.Replace(WebContext.DecodeStringB(946443822), WebContext.DecodeStringB(946443821));
                            ownerValues = ownerValues.Replace(WebContext.DecodeStringC(799788049), WebContext.DecodeStringC(799788048));
                            ownerValues = ownerValues.Replace(WebContext.DecodeStringE(1033692175), WebContext.DecodeStringE(1033692173));
                            ownerValues = ownerValues.Replace(WebContext.DecodeStringA(1598644852), WebContext.DecodeStringA(1598644853));
                            ownerValues = ownerValues.Trim();
                            TextBlock header = new TextBlock();
                            header.FontSize = 12;
                            // This row's header text comes from a different decode call than rows
                            // 0, 1 and 3 use.
                            header.Text = WebContext.DecodeStringC(799788129);
                            OwnerCombo.Items.Add(header);
                            foreach (string value in ownerValues.Split(' '))
                            {
                                TextBlock item = new TextBlock();
                                item.FontSize = 12;
                                item.Text = value;
                                OwnerCombo.Items.Add(item);
                            }
                            OwnerCombo.SelectedIndex = 0;
                        }
                        else
                        {
                            OwnerCombo.Visibility = System.Windows.Visibility.Collapsed;
                            KeywordTextBox.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                    catch
                    {
                        OwnerCombo.Visibility = System.Windows.Visibility.Collapsed;
                        KeywordTextBox.Visibility = System.Windows.Visibility.Collapsed;
                    }

                    try
                    {
                        // Segment 3 feeds the fourth row, with SearchFieldCombo and NoteTextBox.
                        // It has its own set of four replacements.
                        searchValues = fieldSpec.Split('|')[3];
                        if (searchValues != WebContext.DecodeStringB(946443821))
                        {
                            SearchFieldCombo.Visibility = System.Windows.Visibility.Visible;
                            NoteTextBox.Visibility = System.Windows.Visibility.Collapsed;
                            SearchFieldCombo.Items.Clear();
                            searchValues = searchValues.Replace(WebContext.DecodeStringE(1033692170), WebContext.DecodeStringE(1033692173));
                            searchValues = searchValues.Replace(WebContext.DecodeStringA(1598644748), WebContext.DecodeStringA(1598644853));
                            searchValues = searchValues.Replace(WebContext.DecodeStringD(533876452), WebContext.DecodeStringD(533876453));
                            searchValues = searchValues.Replace(WebContext.DecodeStringB(946443860), WebContext.DecodeStringB(946443821));
                            searchValues = searchValues.Trim();
                            TextBlock header = new TextBlock();
                            header.FontSize = 12;
                            header.Text = WebContext.DecodeStringA(1598644762);
                            SearchFieldCombo.Items.Add(header);
                            foreach (string value in searchValues.Split(' '))
                            {
                                TextBlock item = new TextBlock();
                                item.FontSize = 12;
                                item.Text = value;
                                SearchFieldCombo.Items.Add(item);
                            }
                            SearchFieldCombo.SelectedIndex = 0;
                        }
                        else
                        {
                            SearchFieldCombo.Visibility = System.Windows.Visibility.Collapsed;
                            NoteTextBox.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                    catch
                    {
                        SearchFieldCombo.Visibility = System.Windows.Visibility.Collapsed;
                        NoteTextBox.Visibility = System.Windows.Visibility.Collapsed;
                    }

                    try
                    {
                        // Segment 4 feeds the fifth row, with CategoryCombo and MenuHostTextBox.
                        // Any segments after index 4 are ignored.
                        categoryValues = fieldSpec.Split('|')[4];
                        if (categoryValues != WebContext.DecodeStringE(1033692173))
                        {
                            CategoryCombo.Visibility = System.Windows.Visibility.Visible;
                            MenuHostTextBox.Visibility = System.Windows.Visibility.Collapsed;
                            CategoryCombo.Items.Clear();
                            categoryValues = categoryValues.Replace(WebContext.DecodeStringD(533876454), WebContext.DecodeStringD(533876453));
                            categoryValues = categoryValues.Replace(WebContext.DecodeStringB(946443823), WebContext.DecodeStringB(946443821));
                            categoryValues = categoryValues.Replace(WebContext.DecodeStringC(799788054), WebContext.DecodeStringC(799788048));
                            categoryValues = categoryValues.Replace(WebContext.DecodeStringE(1033692174), WebContext.DecodeStringE(1033692173));
                            categoryValues = categoryValues.Trim();
                            TextBlock header = new TextBlock();
                            header.FontSize = 12;
                            // The fifth row's header also comes from its own decode call.
                            header.Text = WebContext.DecodeStringB(946443867);
                            CategoryCombo.Items.Add(header);
                            foreach (string value in categoryValues.Split(' '))
                            {
                                TextBlock item = new TextBlock();
                                item.FontSize = 12;
                                item.Text = value;
                                CategoryCombo.Items.Add(item);
                            }
                            CategoryCombo.SelectedIndex = 0;
                        }
                        else
                        {
                            CategoryCombo.Visibility = System.Windows.Visibility.Collapsed;
                            MenuHostTextBox.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                    catch
                    {
                        CategoryCombo.Visibility = System.Windows.Visibility.Collapsed;
                        MenuHostTextBox.Visibility = System.Windows.Visibility.Collapsed;
                    }

                    // Each label gates the inputs of the row at the same position: label 0 gates
                    // segment 0, label 1 gates segment 1, and so on. This pass has to run after
                    // the row blocks, because it overrides whatever they made visible. With three
                    // labels, rows 3 and 4 end up fully hidden even if the description lists
                    // values for them.
                    if (DetailLabelText.Visibility != System.Windows.Visibility.Visible)
                    {
                        DetailFieldCombo.Visibility = System.Windows.Visibility.Collapsed;
                        NameTextBox.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    // DetailFieldLabel gates row 1, made up of DateCombo and PathTextBox.
                    if (DetailFieldLabel.Visibility != System.Windows.Visibility.Visible)
                    {
                        DateCombo.Visibility = System.Windows.Visibility.Collapsed;
                        PathTextBox.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    // DateLabel gates row 2, made up of OwnerCombo and KeywordTextBox.
                    if (DateLabel.Visibility != System.Windows.Visibility.Visible)
                    {
                        OwnerCombo.Visibility = System.Windows.Visibility.Collapsed;
                        KeywordTextBox.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    // OwnerLabel gates row 3, made up of SearchFieldCombo and NoteTextBox.
                    if (OwnerLabel.Visibility != System.Windows.Visibility.Visible)
                    {
                        SearchFieldCombo.Visibility = System.Windows.Visibility.Collapsed;
                        NoteTextBox.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    // SearchKeywordLabel gates row 4, made up of CategoryCombo and
                    // MenuHostTextBox. It is visible only after a five-word label text.
                    if (SearchKeywordLabel.Visibility != System.Windows.Visibility.Visible)
                    {
                        CategoryCombo.Visibility = System.Windows.Visibility.Collapsed;
                        MenuHostTextBox.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
                else
                {
                    // With no matching category, only the panel is collapsed. The labels, combos
                    // and searchKeyword keep the values from the last match.
                    DetailStackPanel.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch { }
        }
    }
}
