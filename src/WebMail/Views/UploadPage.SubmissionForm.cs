using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using WebMail.Web;
using WebGarnetra;

namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        /// <summary>
        /// Rebuilds the submission form from the chosen category: CategoryName gives up to five
        /// space-separated labels and CategoryDescription up to five '|'-separated option lists,
        /// one per label in the same order. Any exception stops the update without a message.
        /// </summary>
        private void HandleFileSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The panel is shown first and hidden again only when no category passes
                // IsChosenInCategoryBox.
                this.ButtonPanel.Visibility = Visibility.Visible;
                IEnumerable<FileCategory> source = this.domainContext.gyfls.Where<FileCategory>(this.IsChosenInCategoryBox);
                // Count and each First below enumerate the filtered categories again.
                if (source.Count<FileCategory>() <= 0)
                {
                    this.ButtonPanel.Visibility = Visibility.Collapsed;
                    return;
                }
                // Titles are counted after trimming, so leading or trailing spaces add no slot,
                // but a doubled space inside adds an empty one.
                string titles = source.First<FileCategory>().CategoryName.Replace(WebContext.DecodeStringB(946443830), WebContext.DecodeStringB(946443821)).Trim();
                string optionLists = source.First<FileCategory>().CategoryDescription;
                // Two to five space-separated titles set how many labels show, in order. Any other
                // count, such as one title or six, changes no label, so the labels keep the state
                // of the previous selection.
                if (titles.Split(new char[] { ' ' }).Length == 2)
                {
                    this.uploadTypeLabel.Visibility = Visibility.Visible;
                    this.departmentLabel.Visibility = Visibility.Visible;
                    this.categoryLabel.Visibility = Visibility.Collapsed;
                    this.yearLabel.Visibility = Visibility.Collapsed;
                    this.stageLabel.Visibility = Visibility.Collapsed;
                    this.uploadTypeLabel.Text = titles.Split(new char[] { ' ' })[0];
                    this.departmentLabel.Text = titles.Split(new char[] { ' ' })[1];
                }
                else if (titles.Split(new char[] { ' ' }).Length == 3)
                {
                    this.uploadTypeLabel.Visibility = Visibility.Visible;
                    this.departmentLabel.Visibility = Visibility.Visible;
                    this.categoryLabel.Visibility = Visibility.Visible;
                    this.yearLabel.Visibility = Visibility.Collapsed;
                    this.stageLabel.Visibility = Visibility.Collapsed;
                    this.uploadTypeLabel.Text = titles.Split(new char[] { ' ' })[0];
                    this.departmentLabel.Text = titles.Split(new char[] { ' ' })[1];
                    this.categoryLabel.Text = titles.Split(new char[] { ' ' })[2];
                }
                else if (titles.Split(new char[] { ' ' }).Length == 4)
                {
                    this.uploadTypeLabel.Visibility = Visibility.Visible;
                    this.departmentLabel.Visibility = Visibility.Visible;
                    this.categoryLabel.Visibility = Visibility.Visible;
                    this.yearLabel.Visibility = Visibility.Visible;
                    this.stageLabel.Visibility = Visibility.Collapsed;
                    this.uploadTypeLabel.Text = titles.Split(new char[] { ' ' })[0];
                    this.departmentLabel.Text = titles.Split(new char[] { ' ' })[1];
                    this.categoryLabel.Text = titles.Split(new char[] { ' ' })[2];
                    this.yearLabel.Text = titles.Split(new char[] { ' ' })[3];
                }
                else if (titles.Split(new char[] { ' ' }).Length == 5)
                {
                    this.uploadTypeLabel.Visibility = Visibility.Visible;
                    this.departmentLabel.Visibility = Visibility.Visible;
                    this.categoryLabel.Visibility = Visibility.Visible;
                    this.yearLabel.Visibility = Visibility.Visible;
                    this.stageLabel.Visibility = Visibility.Visible;
                    this.uploadTypeLabel.Text = titles.Split(new char[] { ' ' })[0];
                    this.departmentLabel.Text = titles.Split(new char[] { ' ' })[1];
                    this.categoryLabel.Text = titles.Split(new char[] { ' ' })[2];
                    this.yearLabel.Text = titles.Split(new char[] { ' ' })[3];
                    this.stageLabel.Text = titles.Split(new char[] { ' ' })[4];
                }
                // Each block reads one '|' entry of CategoryDescription. A missing entry throws an
                // index error and its catch hides both the combo and the text box; for example
                // "a|b" fills the first two slots and leaves the last three with no input control.
                try
                {
                    char[] separator = new char[] { '|' };
                    // The first list feeds departmentCombo or titleTextBox, which the final pass
                    // ties to uploadTypeLabel.
                    string firstOptions = optionLists.Split(separator)[0];
                    // The marker means this slot takes free text: the text box shows and the combo
                    // is emptied and hidden. Any other value is treated as a space-separated
                    // option list.
                    if (firstOptions != WebContext.DecodeStringC(799788048))
                    {
                        this.departmentCombo.Visibility = Visibility.Visible;
                        this.titleTextBox.Visibility = Visibility.Collapsed;
                        // Items are cleared before refilling so switching categories does not
                        // append to the old options.
                        this.departmentCombo.Items.Clear();
                        // The replacements below rewrite the list before it is split on single
                        // spaces; consecutive spaces left after them become empty items.
                        firstOptions = firstOptions.Replace(WebContext.DecodeStringD(533876454), WebContext.DecodeStringD(533876453));
                        firstOptions = firstOptions.Replace(WebContext.DecodeStringE(1033692172), WebContext.DecodeStringE(1033692173));
                        firstOptions = firstOptions.Replace(WebContext.DecodeStringB(946443820), WebContext.DecodeStringB(946443821));
                        firstOptions = firstOptions.Replace(WebContext.DecodeStringA(1598644852), WebContext.DecodeStringA(1598644853));
                        firstOptions = firstOptions.Trim();
                        string[] strArray2 = firstOptions.Split(new char[] { ' ' });
                        for (int i = 0; i < strArray2.Length; i++)
                        {
                            string nexttitle = strArray2[i];
                            TextBlock item = new TextBlock();
                            item.FontSize = 12.0;
                            item.Text = nexttitle;
                            this.departmentCombo.Items.Add(item);
                        }
                    }
                    else
                    {
                        this.departmentCombo.Visibility = Visibility.Collapsed;
                        this.departmentCombo.Items.Clear();
                        this.titleTextBox.Visibility = Visibility.Visible;
                    }
                }
                catch
                {
                    // Reached for a missing or failing entry; both inputs hide so the slot cannot
                    // be filled.
                    this.departmentCombo.Visibility = Visibility.Collapsed;
                    this.titleTextBox.Visibility = Visibility.Collapsed;
                }
                try
                {
                    // The second list feeds categoryCombo or codeTextBox, tied to departmentLabel
                    // by the final pass.
                    string secondOptions = optionLists.Split(new char[] { '|' })[1];
                    if (secondOptions != WebContext.DecodeStringB(946443821))
                    {
                        this.categoryCombo.Visibility = Visibility.Visible;
                        this.codeTextBox.Visibility = Visibility.Collapsed;
                        this.categoryCombo.Items.Clear();
                        secondOptions = secondOptions.Replace(WebContext.DecodeStringA(1598644746), WebContext.DecodeStringA(1598644853));
                        secondOptions = secondOptions.Replace(WebContext.DecodeStringC(799788049), WebContext.DecodeStringC(799788048));
                        secondOptions = secondOptions.Replace(WebContext.DecodeStringD(533876452), WebContext.DecodeStringD(533876453));
                        secondOptions = secondOptions.Replace(WebContext.DecodeStringE(1033692174), WebContext.DecodeStringE(1033692173));
                        secondOptions = secondOptions.Trim();
                        string[] strArray5 = secondOptions.Split(new char[] { ' ' });
                        for (int i = 0; i < strArray5.Length; i++)
                        {
                            string nextfile = strArray5[i];
                            TextBlock item = new TextBlock();
                            item.FontSize = 12.0;
                            item.Text = nextfile;
                            this.categoryCombo.Items.Add(item);
                        }
                    }
                    else
                    {
                        this.categoryCombo.Visibility = Visibility.Collapsed;
                        this.categoryCombo.Items.Clear();
                        this.codeTextBox.Visibility = Visibility.Visible;
                    }
                }
                catch
                {
                    this.categoryCombo.Visibility = Visibility.Collapsed;
                    this.codeTextBox.Visibility = Visibility.Collapsed;
                }
                try
                {
                    string thirdOptions = optionLists.Split(new char[] { '|' })[2];
                    if (thirdOptions != WebContext.DecodeStringE(1033692173))
                    {
                        this.yearCombo.Visibility = Visibility.Visible;
                        this.nameTextBox.Visibility = Visibility.Collapsed;
                        this.yearCombo.Items.Clear();
                        thirdOptions = thirdOptions.Replace(WebContext.DecodeStringD(533876454), WebContext.DecodeStringD(533876453));
                        thirdOptions = thirdOptions.Replace(WebContext.DecodeStringB(946443823), WebContext.DecodeStringB(946443821));
                        thirdOptions = thirdOptions.Replace(WebContext.DecodeStringC(799788054), WebContext.DecodeStringC(799788048));
                        thirdOptions = thirdOptions.Replace(WebContext.DecodeStringE(1033692174), WebContext.DecodeStringE(1033692173));
                        thirdOptions = thirdOptions.Trim();
                        string[] strArray8 = thirdOptions.Split(new char[] { ' ' });
                        for (int i = 0; i < strArray8.Length; i++)
                        {
                            string nexthost = strArray8[i];
                            TextBlock item = new TextBlock();
                            item.FontSize = 12.0;
                            item.Text = nexthost;
                            this.yearCombo.Items.Add(item);
                        }
                    }
                    else
                    {
                        this.yearCombo.Visibility = Visibility.Collapsed;
                        this.yearCombo.Items.Clear();
                        this.nameTextBox.Visibility = Visibility.Visible;
                    }
                }
                catch
                {
                    this.yearCombo.Visibility = Visibility.Collapsed;
                    this.nameTextBox.Visibility = Visibility.Collapsed;
                }
                try
                {
                    string fourthOptions = optionLists.Split(new char[] { '|' })[3];
                    if (fourthOptions != WebContext.DecodeStringA(1598644853))
                    {
                        this.stageCombo.Visibility = Visibility.Visible;
                        this.numberTextBox.Visibility = Visibility.Collapsed;
                        this.stageCombo.Items.Clear();
                        fourthOptions = fourthOptions.Replace(WebContext.DecodeStringB(946443822), WebContext.DecodeStringB(946443821));
                        fourthOptions = fourthOptions.Replace(WebContext.DecodeStringC(799788049), WebContext.DecodeStringC(799788048));
                        fourthOptions = fourthOptions.Replace(WebContext.DecodeStringE(1033692175), WebContext.DecodeStringE(1033692173));
                        fourthOptions = fourthOptions.Replace(WebContext.DecodeStringA(1598644852), WebContext.DecodeStringA(1598644853));
                        fourthOptions = fourthOptions.Trim();
                        string[] strArray10 = fourthOptions.Split(new char[] { ' ' });
                        for (int i = 0; i < strArray10.Length; i++)
                        {
                            string nextstage = strArray10[i];
                            TextBlock item = new TextBlock();
                            item.FontSize = 12.0;
                            item.Text = nextstage;
                            this.stageCombo.Items.Add(item);
                        }
                    }
                    else
                    {
                        this.stageCombo.Visibility = Visibility.Collapsed;
                        this.stageCombo.Items.Clear();
                        this.numberTextBox.Visibility = Visibility.Visible;
                    }
                }
                catch
                {
                    this.stageCombo.Visibility = Visibility.Collapsed;
                    this.numberTextBox.Visibility = Visibility.Collapsed;
                }
                try
                {
                    string fifthOptions = optionLists.Split(new char[] { '|' })[4];
                    if (fifthOptions != WebContext.DecodeStringD(533876453))
                    {
                        this.statusCombo.Visibility = Visibility.Visible;
                        this.remarkTextBox.Visibility = Visibility.Collapsed;
                        this.statusCombo.Items.Clear();
                        fifthOptions = fifthOptions.Replace(WebContext.DecodeStringC(799788055), WebContext.DecodeStringC(799788048));
                        fifthOptions = fifthOptions.Replace(WebContext.DecodeStringE(1033692172), WebContext.DecodeStringE(1033692173));
                        fifthOptions = fifthOptions.Replace(WebContext.DecodeStringA(1598644747), WebContext.DecodeStringA(1598644853));
                        fifthOptions = fifthOptions.Replace(WebContext.DecodeStringD(533876459), WebContext.DecodeStringD(533876453));
                        fifthOptions = fifthOptions.Trim();
                        string[] strArray13 = fifthOptions.Split(new char[] { ' ' });
                        for (int i = 0; i < strArray13.Length; i++)
                        {
                            string nextstatus = strArray13[i];
                            TextBlock item = new TextBlock();
                            item.FontSize = 12.0;
                            item.Text = nextstatus;
                            this.statusCombo.Items.Add(item);
                        }
                    }
                    else
                    {
                        this.statusCombo.Visibility = Visibility.Collapsed;
                        this.statusCombo.Items.Clear();
                        this.remarkTextBox.Visibility = Visibility.Visible;
                    }
                }
                catch
                {
                    this.statusCombo.Visibility = Visibility.Collapsed;
                    this.remarkTextBox.Visibility = Visibility.Collapsed;
                }
                // This final pass must follow the option blocks: slot k's controls stay hidden
                // whenever label k is hidden, overriding what the option list chose. With three
                // titles, yearLabel and stageLabel collapse, so the fourth and fifth slots show
                // neither combo nor box even if their option lists exist.
                if (this.uploadTypeLabel.Visibility != Visibility.Visible)
                {
                    this.departmentCombo.Visibility = Visibility.Collapsed;
                    this.titleTextBox.Visibility = Visibility.Collapsed;
                }
                if (this.departmentLabel.Visibility != Visibility.Visible)
                {
                    this.categoryCombo.Visibility = Visibility.Collapsed;
                    this.codeTextBox.Visibility = Visibility.Collapsed;
                }
                if (this.categoryLabel.Visibility != Visibility.Visible)
                {
                    this.yearCombo.Visibility = Visibility.Collapsed;
                    this.nameTextBox.Visibility = Visibility.Collapsed;
                }
                if (this.yearLabel.Visibility != Visibility.Visible)
                {
                    this.stageCombo.Visibility = Visibility.Collapsed;
                    this.numberTextBox.Visibility = Visibility.Collapsed;
                }
                if (this.stageLabel.Visibility != Visibility.Visible)
                {
                    this.statusCombo.Visibility = Visibility.Collapsed;
                    this.remarkTextBox.Visibility = Visibility.Collapsed;
                }
            }
            catch
            {
            }
        }
    }
}
