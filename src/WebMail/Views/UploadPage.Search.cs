namespace WebMail.Views
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using WebGarnetra;
	using WebMail.Web;

	public partial class UploadPage : Page
	{
		/// <summary>
		/// Reads the filter value of each visible level and joins them into one pipe-separated
		/// string. It picks a predicate by token count and by year choice, then loads the matches
		/// newest first with reviewed files leading. Any exception silently abandons the search.
		/// </summary>
		private void LoadMailItems()
		{
			try
			{
				MessageFilter filter = new MessageFilter();
				// Reset here and incremented once per visible label, so it ends as the number of
				// visible levels (0 to 5) that is passed to LoadFiles.
				pageIndex = 0;
				data_zysh.Clear();
				data_bt.Clear();
				AttachmentList.Items.Clear();
				DetailText.Text = WebContext.DecodeStringA(1598644806);
				// The category id is read from this combo's DataContext below, so a selection is
				// required.
				if (RecordCombo.SelectedIndex < 0)
				{
					MessageBox.Show(WebContext.DecodeStringA(1598644741), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
					return;
				}

				int defaultCount = 0;
				string typeValue = WebContext.DecodeStringD(533876392);
				string statusValue = WebContext.DecodeStringA(1598644806);
				string ownerValue = WebContext.DecodeStringE(1033692222);
				string dateValue = WebContext.DecodeStringC(799788071);
				string sizeValue = WebContext.DecodeStringD(533876392);
				filter.YearText = WebContext.DecodeStringB(946443804);

				// The value comes from the combo when it is visible, otherwise from the text box,
				// and is lowercased for comparison. A visible combo with no selection makes the
				// cast throw and ends the search.
				if (TypeLabel.Visibility == Visibility.Visible)
				{
					pageIndex++;
					if (StatusComboBox.Visibility == Visibility.Visible)
						typeValue = ((TextBlock)StatusComboBox.SelectedItem).Text.Trim().ToLower();
					else
						typeValue = TypeTextBox.Text.Trim().ToLower();
				}
				if (StatusLabel.Visibility == Visibility.Visible)
				{
					pageIndex++;
					if (OwnerComboBox.Visibility == Visibility.Visible)
						statusValue = ((TextBlock)OwnerComboBox.SelectedItem).Text.Trim().ToLower();
					else
						statusValue = StatusTextBox.Text.Trim().ToLower();
				}
				if (OwnerLabel.Visibility == Visibility.Visible)
				{
					pageIndex++;
					if (DateComboBox.Visibility == Visibility.Visible)
						ownerValue = ((TextBlock)DateComboBox.SelectedItem).Text.Trim().ToLower();
					else
						ownerValue = OwnerTextBox.Text.Trim().ToLower();
				}
				if (DateLabel.Visibility == Visibility.Visible)
				{
					pageIndex++;
					if (SizeComboBox.Visibility == Visibility.Visible)
						dateValue = ((TextBlock)SizeComboBox.SelectedItem).Text.Trim().ToLower();
					else
						dateValue = DateTextBox.Text.Trim().ToLower();
				}
				if (SizeLabel.Visibility == Visibility.Visible)
				{
					pageIndex++;
					if (SortComboBox.Visibility == Visibility.Visible)
						sizeValue = ((TextBlock)SortComboBox.SelectedItem).Text.Trim().ToLower();
					else
						sizeValue = SizeTextBox.Text.Trim().ToLower();
				}

				// Convert.ToString returns an empty string for a null selection.
				filter.YearText = Convert.ToString(MainCombo.SelectedItem).Trim();
				if (filter.YearText == WebContext.DecodeStringC(799788129))
				{
					defaultCount++;
				}
				// The header text that OnResponseSelectionChanged puts first in StatusComboBox is
				// one of the values counted as unset here.
				if (typeValue == string.Empty || typeValue == WebContext.DecodeStringE(1033692284))
				{
					typeValue = WebContext.DecodeStringA(1598644762);
					defaultCount++;
				}
				if (statusValue == string.Empty || statusValue == WebContext.DecodeStringA(1598644762))
				{
					statusValue = WebContext.DecodeStringD(533876448);
					defaultCount++;
				}
				if (ownerValue == string.Empty || ownerValue == WebContext.DecodeStringD(533876448))
				{
					ownerValue = WebContext.DecodeStringB(946443867);
					defaultCount++;
				}
				if (dateValue == string.Empty || dateValue == WebContext.DecodeStringA(1598644762))
				{
					dateValue = WebContext.DecodeStringD(533876448);
					defaultCount++;
				}
				if (sizeValue == string.Empty || sizeValue == WebContext.DecodeStringC(799788129))
				{
					sizeValue = WebContext.DecodeStringE(1033692284);
					defaultCount++;
				}

				// There are six checks above, so the count exceeds 5 only when every field is
				// unset. Such a search is refused and the grid is cleared.
				if (defaultCount > 5)
				{
					MessageBox.Show(WebContext.DecodeStringC(799788134), WebContext.DecodeStringC(799788135), MessageBoxButton.OK);
					FileGrid.ItemsSource = null;
					return;
				}

				IEnumerable<UploadedFile2> files = null;
				// Five values joined by four separators.
				string combined = string.Concat(new string[9]
				{
					typeValue,
					WebContext.DecodeStringC(799788085),
					statusValue,
					WebContext.DecodeStringE(1033692201),
					ownerValue,
					WebContext.DecodeStringA(1598644843),
					dateValue,
					WebContext.DecodeStringA(1598644843),
					sizeValue
				});
				filter.PipeValues = WebContext.DecodeStringB(946443804);
				filter.ExpectedCategoryId = (int)((TextBlock)RecordCombo.SelectedItem).DataContext;
				// Parts equal to the compared value are dropped. Each kept part is appended
				// followed by a separator.
				foreach (string part in combined.Split(new char[] { '|' }))
				{
					if (part != WebContext.DecodeStringC(799788129))
					{
						filter.PipeValues = string.Concat(filter.PipeValues, part, WebContext.DecodeStringC(799788085));
					}
				}

				// Split always returns at least one element, so partCount is at least 1, and a
				// trailing separator adds one empty piece. With more than four pieces, the
				// five-token predicates are used.
				int partCount = filter.PipeValues.Split(new char[] { '|' }).Length;
				if (filter.YearText == WebContext.DecodeStringE(1033692284))
				{
					if (partCount == 1)
						files = domainContext.gyzyfbs.Where(filter.MatchesOneToken).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
					else if (partCount == 2)
						files = domainContext.gyzyfbs.Where(filter.MatchesTwoTokens).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
					else if (partCount == 3)
						files = domainContext.gyzyfbs.Where(filter.MatchesThreeTokens).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
					else if (partCount == 4)
						files = domainContext.gyzyfbs.Where(filter.MatchesFourTokens).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
					else if (partCount >= 5)
						files = domainContext.gyzyfbs.Where(filter.MatchesFiveTokens).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
				}
				else
				{
					if (partCount == 1)
						files = domainContext.gyzyfbs.Where(filter.MatchesOneTokenAndYear).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
					else if (partCount == 2)
						files = domainContext.gyzyfbs.Where(filter.MatchesTwoTokensAndYear).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
					else if (partCount == 3)
						files = domainContext.gyzyfbs.Where(filter.MatchesThreeTokensAndYear).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
					else if (partCount == 4)
						files = domainContext.gyzyfbs.Where(filter.MatchesFourTokensAndYear).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
					else if (partCount >= 5)
						files = domainContext.gyzyfbs.Where(filter.MatchesFiveTokensAndYear).OrderByDescending(GetIsReviewed).ThenByDescending(GetUploadTime);
				}

				if (files.Count() <= 0)
				{
					FileGrid.ItemsSource = null;
				}
				else
				{
					// moduleCode is the value set by OnResponseSelectionChanged for the selected
					// category.
					LoadFiles(pageIndex, files, moduleCode);
				}
			}
			catch { }
		}
	}
}
