using System;
using System.Security.Cryptography;
using System.Windows.Controls;
using WebMail.Web;
using WebGarnetra;
using WebGarnetra.ServiceReference_WebMail;
using UserProfile = WebMail.Web.UserProfile;

namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        /// <summary>
        /// True only when the user's Department matches the text of the item selected in
        /// FilterComboBox and IsActive is true; null counts as inactive. The cast assumes the items
        /// are TextBlocks, as RefreshYhPanels adds them.
        /// </summary>
        private bool IsActiveInFilterCombo(UserProfile user)
        {
            TextBlock selected = (TextBlock)FileListPage2.GetSelectedItemValue(FilterComboBox, 843, 818);
            return IndentifyCodeClass.AreCodesEqual(user.Department, UploadFileInfo.GetText(selected, 530, 569), 291, 279)
                && user.IsActive == true;
        }

        /// <summary>
        /// key1 and key2 are not used; the result equals algorithm.BlockSize.
        /// </summary>
        internal static int GetBlockSize(SymmetricAlgorithm algorithm, int key1, int key2)
        {
            return algorithm.BlockSize;
        }

        /// <summary>
        /// key1 and key2 are not used. This keeps the first startIndex characters, so "abcdef" with
        /// 2 gives "ab"; a startIndex past the end throws ArgumentOutOfRangeException.
        /// </summary>
        internal static string TrimStringAt(string text, int startIndex, int key1, int key2)
        {
            return text.Remove(startIndex);
        }

        /// <summary>
        /// key1 and key2 are not used, and date is read but never changed. The output follows the
        /// current culture's long date pattern.
        /// </summary>
        internal static string FormatLongDate(ref DateTime date, int key1, int key2)
        {
            return date.ToLongDateString();
        }

        /// <summary>
        /// Holds TargetId for the predicates below; set it before passing either method to a query.
        /// </summary>
        private sealed class FileFilter
        {
            public int TargetId;

            public FileFilter()
            {
            }

            /// <summary>
            /// Matches files the current user published in the target category.
            /// </summary>
            public bool MatchesTarget(UploadedFile2 file)
            {
                return IndentifyCodeClass.AreCodesEqual(file.PublisherId, GlobalState.UserName, 478, 490)
                    && file.CategoryId == TargetId;
            }

            public bool MatchesId(FileCategory category)
            {
                return category.ID == TargetId;
            }
        }

        private sealed partial class MessageFilter
        {
            /// <summary>
            /// Parsed with Convert.ToInt32 by the year predicates. A non-numeric value throws
            /// FormatException, and null gives 0.
            /// </summary>
            public string YearText;

            /// <summary>
            /// Search tokens separated by '|'. Each predicate reads the first N tokens, so fewer
            /// tokens throws IndexOutOfRangeException. Where the description is lowered with
            /// ToLower before Contains, the token is compared as given, so a token with uppercase
            /// letters never matches there.
            /// </summary>
            public string PipeValues;

            public int ExpectedCategoryId;

            public MessageFilter()
            {
            }

            /// <summary>
            /// All predicates accept only files in ExpectedCategoryId whose IsReviewed is true;
            /// null counts as not reviewed.
            /// </summary>
            public bool MatchesOneToken(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId && file.IsReviewed == true
                    && FileListPage2.ContainsToken(SendRequestBody.ToLowerText(file.FileDescription, 374, 266), SendResponseBody.SplitText(PipeValues, new[] { '|' }, 411, 511)[0], 603, 577);
            }

            public bool MatchesTwoTokens(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId && file.IsReviewed == true
                    && FileListPage2.ContainsToken(SendRequestBody.ToLowerText(file.FileDescription, 808, 852), SendResponseBody.SplitText(PipeValues, new[] { '|' }, 178, 214)[0], 102, 124)
                    && SendRequestBody.ToLowerText(file.FileDescription, 984, 932).Contains(PipeValues.Split('|')[1]);
            }

            public bool MatchesThreeTokens(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId && file.IsReviewed == true
                    && FileListPage2.ContainsToken(SendRequestBody.ToLowerText(file.FileDescription, 880, 780), SendResponseBody.SplitText(PipeValues, new[] { '|' }, 959, 987)[0], 491, 497)
                    && FileListPage2.ContainsToken(SendRequestBody.ToLowerText(file.FileDescription, 747, 663), SendResponseBody.SplitText(PipeValues, new[] { '|' }, 366, 266)[1], 545, 571)
                    && SendRequestBody.ToLowerText(file.FileDescription, 795, 871).Contains(PipeValues.Split('|')[2]);
            }

            public bool MatchesFourTokens(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId && file.IsReviewed == true
                    && FileListPage2.ContainsToken(SendRequestBody.ToLowerText(file.FileDescription, 554, 598), SendResponseBody.SplitText(PipeValues, new[] { '|' }, 729, 701)[0], 984, 962)
                    && FileListPage2.ContainsToken(SendRequestBody.ToLowerText(file.FileDescription, 597, 553), SendResponseBody.SplitText(PipeValues, new[] { '|' }, 839, 803)[1], 700, 678)
                    && FileListPage2.ContainsToken(SendRequestBody.ToLowerText(file.FileDescription, 114, 14), SendResponseBody.SplitText(PipeValues, new[] { '|' }, 783, 875)[2], 388, 414)
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[3]);
            }

            public bool MatchesFiveTokens(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId && file.IsReviewed == true
                    && FileListPage2.ContainsToken(SendRequestBody.ToLowerText(file.FileDescription, 231, 155), SendResponseBody.SplitText(PipeValues, new[] { '|' }, 1, 101)[0], 246, 236)
                    && FileListPage2.ContainsToken(SendRequestBody.ToLowerText(file.FileDescription, 136, 244), SendResponseBody.SplitText(PipeValues, new[] { '|' }, 796, 888)[1], 627, 617)
                    && FileListPage2.ContainsToken(SendRequestBody.ToLowerText(file.FileDescription, 1, 125), SendResponseBody.SplitText(PipeValues, new[] { '|' }, 938, 974)[2], 893, 871)
                    && SendRequestBody.ToLowerText(file.FileDescription, 115, 15).Contains(PipeValues.Split('|')[3])
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[4]);
            }

            /// <summary>
            /// UploadTime.Value throws InvalidOperationException when UploadTime is null. The early
            /// return limits that read to files that already passed the other checks.
            /// </summary>
            public bool MatchesOneTokenAndYear(UploadedFile2 file)
            {
                if (!(file.CategoryId == ExpectedCategoryId && file.IsReviewed == true
                    && FileListPage2.ContainsToken(SendRequestBody.ToLowerText(file.FileDescription, 359, 283), SendResponseBody.SplitText(PipeValues, new[] { '|' }, 160, 196)[0], 616, 626)))
                {
                    return false;
                }
                DateTime uploadTime = file.UploadTime.Value;
                return FileCategory.GetYear(ref uploadTime, 491, 433) == Convert.ToInt32(YearText);
            }

            /// <summary>
            /// Short-circuiting &amp;&amp; likewise reaches UploadTime.Value only after the token
            /// checks pass.
            /// </summary>
            public bool MatchesTwoTokensAndYear(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId && file.IsReviewed == true
                    && FileListPage2.ContainsToken(SendRequestBody.ToLowerText(file.FileDescription, 340, 296), SendResponseBody.SplitText(PipeValues, new[] { '|' }, 60, 88)[0], 508, 486)
                    && FileListPage2.ContainsToken(SendRequestBody.ToLowerText(file.FileDescription, 326, 314), SendResponseBody.SplitText(PipeValues, new[] { '|' }, 328, 300)[1], 106, 112)
                    && file.UploadTime.Value.Year == Convert.ToInt32(YearText);
            }
        }
    }
}
