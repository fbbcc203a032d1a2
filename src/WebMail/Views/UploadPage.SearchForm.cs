/*
 * Rebuilds the upload page's search form whenever the selection changes, using the file category
 * picked out by IsChosenInRecordCombo. The category name gives a module code and a space-separated
 * title. The number of words in the title, 2 to 5, decides which field labels show and what they
 * say. The category description, split on '|', gives up to five slots, and each slot either fills
 * a combo box with choices or falls back to a text box. A final pass hides each editor pair whose
 * label is hidden, so it must run after the slot blocks. Any exception is swallowed, leaving the
 * form as far as it got.
 */
namespace WebMail.Views
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using WebGarnetra;
    using WebMail.Web;

    public partial class UploadPage : Page
    {
        /// <summary>
        /// The event arguments are not read; the form is rebuilt from domainContext.gyfls and the
        /// current filter result alone.
        /// </summary>
        private void OnResponseSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The panel is shown first, so it ends up visible on every path except an empty
                // match, including when a later exception is swallowed.
                signPanel.Visibility = Visibility.Visible;
                // Where here takes a method group, so it is deferred: Count() and each First()
                // below re-run IsChosenInRecordCombo over gyfls.
                IEnumerable<FileCategory> categories = domainContext.gyfls.Where(IsChosenInRecordCombo);
                // With no matching category the panel is hidden and the handler returns early.
                // Labels and combo boxes keep whatever the previous selection put in them.
                if (categories.Count() <= 0)
                {
                    signPanel.Visibility = Visibility.Collapsed;
                    return;
                }

                // The module code is derived from CategoryName by two replacements with values
                // from WebContext, a trim, and then two more replacements.
                string code = categories.First().CategoryName.Replace(WebContext.DecodeStringD(533876362), WebContext.DecodeStringD(533876453));
                code = code.Trim().Replace(WebContext.DecodeStringB(946443821), WebContext.DecodeStringB(946443858));
                // The code is stored on the page in moduleCode, so it outlives this handler.
                moduleCode = code;
                // The title is derived from CategoryName separately from the code, using its own
                // replacement pair and a trim. It is not built from the code above.
                string title = categories.First().CategoryName.Replace(WebContext.DecodeStringA(1598644843), WebContext.DecodeStringA(1598644853)).Trim();
                string description = categories.First().CategoryDescription;
                // Split(' ') keeps empty entries, so "A  B" with two spaces yields three parts
                // ("A", "", "B") and lands in the three-label branch.
                string[] titleParts = title.Split(' ');

                // Each branch below shows one more label than the last, with texts taken in order.
                // For example, "Doc Open" gives TypeLabel "Doc" and StatusLabel "Open", while
                // Owner, Date and Size are collapsed.
                if (titleParts.Length == 2)
                {
                    TypeLabel.Visibility = Visibility.Visible;
                    StatusLabel.Visibility = Visibility.Visible;
                    OwnerLabel.Visibility = Visibility.Collapsed;
                    DateLabel.Visibility = Visibility.Collapsed;
                    SizeLabel.Visibility = Visibility.Collapsed;
                    TypeLabel.Text = titleParts[0];
                    StatusLabel.Text = titleParts[1];
                }
                if (titleParts.Length == 3)
                {
                    TypeLabel.Visibility = Visibility.Visible;
                    StatusLabel.Visibility = Visibility.Visible;
                    OwnerLabel.Visibility = Visibility.Visible;
                    DateLabel.Visibility = Visibility.Collapsed;
                    SizeLabel.Visibility = Visibility.Collapsed;
                    TypeLabel.Text = titleParts[0];
                    StatusLabel.Text = titleParts[1];
                    OwnerLabel.Text = titleParts[2];
                }
                if (titleParts.Length == 4)
                {
                    TypeLabel.Visibility = Visibility.Visible;
                    StatusLabel.Visibility = Visibility.Visible;
                    OwnerLabel.Visibility = Visibility.Visible;
                    DateLabel.Visibility = Visibility.Visible;
                    SizeLabel.Visibility = Visibility.Collapsed;
                    TypeLabel.Text = titleParts[0];
                    StatusLabel.Text = titleParts[1];
                    OwnerLabel.Text = titleParts[2];
                    DateLabel.Text = titleParts[3];
                }
                // Only counts of 2 to 5 match a branch. A title of 1 part, or of 6 or more, leaves
                // every label's visibility and text as the previous selection left them.
                if (titleParts.Length == 5)
                {
                    TypeLabel.Visibility = Visibility.Visible;
                    StatusLabel.Visibility = Visibility.Visible;
                    OwnerLabel.Visibility = Visibility.Visible;
                    DateLabel.Visibility = Visibility.Visible;
                    SizeLabel.Visibility = Visibility.Visible;
                    TypeLabel.Text = titleParts[0];
                    StatusLabel.Text = titleParts[1];
                    OwnerLabel.Text = titleParts[2];
                    DateLabel.Text = titleParts[3];
                    SizeLabel.Text = titleParts[4];
                }

                try
                {
                    // Slot 0 drives StatusComboBox and TypeTextBox. If description is null, or has
                    // no slot at this index, the exception lands in the catch below and both
                    // controls are hidden.
                    string statusValues = description.Split('|')[0];
                    // When the slot equals this WebContext value, the free-text box is shown
                    // instead of a choice list.
                    if (statusValues != WebContext.DecodeStringD(533876453))
                    {
                        StatusComboBox.Visibility = Visibility.Visible;
                        TypeTextBox.Visibility = Visibility.Collapsed;
                        // Clearing first keeps items from piling up when the selection changes
                        // repeatedly.
                        StatusComboBox.Items.Clear();
                        // Four replacements with WebContext value pairs, then a trim, normalise
                        // the slot before it is split on spaces into choices.
                        statusValues = statusValues.Replace(WebContext.DecodeStringE(1033692170), WebContext.DecodeStringE(1033692173));
                        statusValues = statusValues.Replace(WebContext.DecodeStringB(946443823), WebContext.DecodeStringB(946443821));
                        statusValues = statusValues.Replace(WebContext.DecodeStringA(1598644747), WebContext.DecodeStringA(1598644853));
                        statusValues = statusValues.Replace(WebContext.DecodeStringC(799788139), WebContext.DecodeStringC(799788048));
                        statusValues = statusValues.Trim();
                        // A header item goes in at index 0, so SelectedIndex = 0 below selects the
                        // header rather than a real choice. After the replacements, a slot reading
                        // "a b" gives the items header, "a", "b".
                        TextBlock header = new TextBlock();
                        header.FontSize = 12d;
                        header.Text = WebContext.DecodeStringE(1033692284);
                        StatusComboBox.Items.Add(header);
                        // Each space-separated word becomes one TextBlock item. Doubled spaces
                        // give empty items because empty entries are kept.
                        foreach (string value in statusValues.Split(' '))
                        {
                            TextBlock item = new TextBlock();
                            item.FontSize = 12d;
                            item.Text = value;
                            StatusComboBox.Items.Add(item);
                        }
                        StatusComboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        StatusComboBox.Visibility = Visibility.Collapsed;
                        TypeTextBox.Visibility = Visibility.Visible;
                    }
                }
                catch
                {
                    // A failure anywhere in this slot hides both the combo box and the text box,
                    // so neither input is offered for this field.
                    StatusComboBox.Visibility = Visibility.Collapsed;
                    TypeTextBox.Visibility = Visibility.Collapsed;
                }

                try
                {
                    // Slot 1 fills OwnerComboBox, or falls back to StatusTextBox, following the
                    // same steps as slot 0.
                    string ownerValues = description.Split('|')[1];
                    if (ownerValues != WebContext.DecodeStringD(533876453))
                    {
                        OwnerComboBox.Visibility = Visibility.Visible;
                        StatusTextBox.Visibility = Visibility.Collapsed;
                        OwnerComboBox.Items.Clear();
                        ownerValues = ownerValues.Replace(WebContext.DecodeStringE(1033692170), WebContext.DecodeStringE(1033692173));
                        ownerValues = ownerValues.Replace(WebContext.DecodeStringB(946443823), WebContext.DecodeStringB(946443821));
                        ownerValues = ownerValues.Replace(WebContext.DecodeStringA(1598644747), WebContext.DecodeStringA(1598644853));
                        ownerValues = ownerValues.Replace(WebContext.DecodeStringC(799788139), WebContext.DecodeStringC(799788048));
                        ownerValues = ownerValues.Trim();
                        TextBlock header = new TextBlock();
                        header.FontSize = 12d;
                        header.Text = WebContext.DecodeStringE(1033692284);
                        OwnerComboBox.Items.Add(header);
                        foreach (string value in ownerValues.Split(' '))
                        {
                            TextBlock item = new TextBlock();
                            item.FontSize = 12d;
                            item.Text = value;
                            OwnerComboBox.Items.Add(item);
                        }
                        OwnerComboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        OwnerComboBox.Visibility = Visibility.Collapsed;
                        StatusTextBox.Visibility = Visibility.Visible;
                    }
                }
                catch
                {
                    OwnerComboBox.Visibility = Visibility.Collapsed;
                    StatusTextBox.Visibility = Visibility.Collapsed;
                }

                try
                {
                    // Slot 2 drives DateComboBox and OwnerTextBox. Its fall-back test, its four
                    // replacement pairs and its header text each use different WebContext values
                    // from slots 0 and 1.
                    string dateValues = description.Split('|')[2];
                    if (dateValues != WebContext.DecodeStringE(1033692173))
                    {
                        DateComboBox.Visibility = Visibility.Visible;
                        OwnerTextBox.Visibility = Visibility.Collapsed;
                        DateComboBox.Items.Clear();
                        // These replacements run in a different order and with different pairs
                        // than in the other slots, so the resulting choices can differ for the
                        // same raw text.
                        dateValues = dateValues.Replace(WebContext.DecodeStringD(533876454), WebContext.DecodeStringD(533876453));
                        dateValues = dateValues.Replace(WebContext.DecodeStringB(946443823), WebContext.DecodeStringB(946443821));
                        dateValues = dateValues.Replace(WebContext.DecodeStringC(799788054), WebContext.DecodeStringC(799788048));
                        dateValues = dateValues.Replace(WebContext.DecodeStringE(1033692174), WebContext.DecodeStringE(1033692173));
                        dateValues = dateValues.Trim();
                        TextBlock header = new TextBlock();
                        header.FontSize = 12d;
                        header.Text = WebContext.DecodeStringB(946443867);
                        DateComboBox.Items.Add(header);
                        foreach (string value in dateValues.Split(' '))
                        {
                            TextBlock item = new TextBlock();
                            item.FontSize = 12d;
                            item.Text = value;
                            DateComboBox.Items.Add(item);
                        }
                        DateComboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        DateComboBox.Visibility = Visibility.Collapsed;
                        OwnerTextBox.Visibility = Visibility.Visible;
                    }
                }
                catch
                {
                    // As in the other slots, a missing third slot or a null description hides both
                    // controls for this field.
                    DateComboBox.Visibility = Visibility.Collapsed;
                    OwnerTextBox.Visibility = Visibility.Collapsed;
                }

                try
                {
                    // Slot 3 fills SizeComboBox, or falls back to DateTextBox. It shares slot 0's
                    // fall-back test and header, but uses its own replacement pairs.
                    string sizeValues = description.Split('|')[3];
                    if (sizeValues != WebContext.DecodeStringD(533876453))
                    {
                        SizeComboBox.Visibility = Visibility.Visible;
                        DateTextBox.Visibility = Visibility.Collapsed;
                        SizeComboBox.Items.Clear();
                        sizeValues = sizeValues.Replace(WebContext.DecodeStringC(799788055), WebContext.DecodeStringC(799788048));
                        sizeValues = sizeValues.Replace(WebContext.DecodeStringE(1033692172), WebContext.DecodeStringE(1033692173));
                        sizeValues = sizeValues.Replace(WebContext.DecodeStringA(1598644747), WebContext.DecodeStringA(1598644853));
                        sizeValues = sizeValues.Replace(WebContext.DecodeStringD(533876459), WebContext.DecodeStringD(533876453));
                        sizeValues = sizeValues.Trim();
                        TextBlock header = new TextBlock();
                        header.FontSize = 12d;
                        header.Text = WebContext.DecodeStringE(1033692284);
                        SizeComboBox.Items.Add(header);
                        foreach (string value in sizeValues.Split(' '))
                        {
                            TextBlock item = new TextBlock();
                            item.FontSize = 12d;
                            item.Text = value;
                            SizeComboBox.Items.Add(item);
                        }
                        SizeComboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        SizeComboBox.Visibility = Visibility.Collapsed;
                        DateTextBox.Visibility = Visibility.Visible;
                    }
                }
                catch
                {
                    SizeComboBox.Visibility = Visibility.Collapsed;
                    DateTextBox.Visibility = Visibility.Collapsed;
                }

                try
                {
                    // Slot 4 fills SortComboBox, or falls back to SizeTextBox. It is compared
                    // against yet another WebContext value, and its header text comes from
                    // DecodeStringD.
                    string sortValues = description.Split('|')[4];
                    if (sortValues != WebContext.DecodeStringC(799788048))
                    {
                        SortComboBox.Visibility = Visibility.Visible;
                        SizeTextBox.Visibility = Visibility.Collapsed;
                        SortComboBox.Items.Clear();
                        sortValues = sortValues.Replace(WebContext.DecodeStringA(1598644746), WebContext.DecodeStringA(1598644853));
                        sortValues = sortValues.Replace(WebContext.DecodeStringD(533876460), WebContext.DecodeStringD(533876453));
                        sortValues = sortValues.Replace(WebContext.DecodeStringB(946443820), WebContext.DecodeStringB(946443821));
                        sortValues = sortValues.Replace(WebContext.DecodeStringC(799788139), WebContext.DecodeStringC(799788048));
                        sortValues = sortValues.Trim();
                        TextBlock header = new TextBlock();
                        header.FontSize = 12d;
                        // Like the other headers, this item sits at index 0 and is the one
                        // selected when the list is first shown.
                        header.Text = WebContext.DecodeStringD(533876448);
                        SortComboBox.Items.Add(header);
                        foreach (string value in sortValues.Split(' '))
                        {
                            TextBlock item = new TextBlock();
                            item.FontSize = 12d;
                            item.Text = value;
                            SortComboBox.Items.Add(item);
                        }
                        SortComboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        SortComboBox.Visibility = Visibility.Collapsed;
                        SizeTextBox.Visibility = Visibility.Visible;
                    }
                }
                catch
                {
                    // If the description has fewer than five '|'-separated parts, this catch runs
                    // and hides both sort and size inputs.
                    SortComboBox.Visibility = Visibility.Collapsed;
                    SizeTextBox.Visibility = Visibility.Collapsed;
                }

                // This pass runs after all the slot blocks and overrides them: each hidden label
                // hides both editors in its pair. For a two-word title, the Owner, Date and Size
                // labels are collapsed, so the Date, Size and Sort combo boxes and the Owner, Date
                // and Size text boxes are hidden whatever the description held.
                if (TypeLabel.Visibility != Visibility.Visible)
                {
                    StatusComboBox.Visibility = Visibility.Collapsed;
                    TypeTextBox.Visibility = Visibility.Collapsed;
                }
                // StatusLabel gates the slot-1 pair, OwnerComboBox and StatusTextBox.
                if (StatusLabel.Visibility != Visibility.Visible)
                {
                    OwnerComboBox.Visibility = Visibility.Collapsed;
                    StatusTextBox.Visibility = Visibility.Collapsed;
                }
                // OwnerLabel gates the slot-2 pair, which is shown only for titles of three or
                // more words.
                if (OwnerLabel.Visibility != Visibility.Visible)
                {
                    DateComboBox.Visibility = Visibility.Collapsed;
                    OwnerTextBox.Visibility = Visibility.Collapsed;
                }
                // DateLabel gates the slot-3 pair, which needs a title of at least four words.
                if (DateLabel.Visibility != Visibility.Visible)
                {
                    SizeComboBox.Visibility = Visibility.Collapsed;
                    DateTextBox.Visibility = Visibility.Collapsed;
                }
                // SizeLabel gates the slot-4 pair, so sort choices appear only for a five-word
                // title that yields five label rows.
                if (SizeLabel.Visibility != Visibility.Visible)
                {
                    SortComboBox.Visibility = Visibility.Collapsed;
                    SizeTextBox.Visibility = Visibility.Collapsed;
                }
            }
            catch
            {
            }
        }
    }
}
