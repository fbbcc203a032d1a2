/*
 * Per-file and per-user predicates whose match values live in fields of small state objects, so a
 * caller sets the fields and then tests candidates one at a time. The MailFilter methods require a
 * matching CategoryId, then require each of the first N pipe-separated tokens of DelimitedValues
 * to occur in the lowercased FileDescription. The "AndYear" variants also require the upload year
 * to equal ExpectedYear. The other classes compare a user name or a file ID with one stored value.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using WebMail.Web;
using System.ServiceModel;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.ComponentModel.DataAnnotations;


namespace WebMail.Views
{
    public partial class FileListPage2 : Page
    {
        private sealed partial class MailFilter
        {
            /// <summary>
            /// The category test comes first, so a file in another category returns false without
            /// splitting DelimitedValues. Only the description is lowercased and the tokens are
            /// used as split, so "tax|march" matches "March Tax Report", but "Tax|march" does not.
            /// DelimitedValues needs at least two tokens or the index throws. Tokens past the
            /// second are ignored. An empty token matches any description.
            /// </summary>
            public bool MatchesTwoTokens(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[0])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[1]);
            }

            /// <summary>
            /// Same rule as MatchesTwoTokens, extended to the first three tokens. DelimitedValues
            /// is split again for every token tested.
            /// </summary>
            public bool MatchesThreeTokens(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[0])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[1])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[2]);
            }

            /// <summary>
            /// Needs at least four pipe-separated tokens in DelimitedValues, and every one of them
            /// must appear in the description.
            /// </summary>
            public bool MatchesFourTokens(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[0])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[1])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[2])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[3]);
            }

            /// <summary>
            /// Five-token form. It throws if DelimitedValues has fewer than five parts.
            /// </summary>
            public bool MatchesFiveTokens(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[0])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[1])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[2])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[3])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[4]);
            }

            /// <summary>
            /// The year test runs last and reads UploadTime.Value, so a file with no upload time
            /// throws only after its category and token both match. For example, with token "tax",
            /// ExpectedYear "2015" and an upload in 2015, the method returns true.
            /// </summary>
            public bool MatchesOneTokenAndYear(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[0])
                    && file.UploadTime.Value.Year == Convert.ToInt32(ExpectedYear);
            }

            /// <summary>
            /// The two tokens and the year must all match. ExpectedYear is converted on every call,
            /// not once.
            /// </summary>
            public bool MatchesTwoTokensAndYear(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[0])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[1])
                    && file.UploadTime.Value.Year == Convert.ToInt32(ExpectedYear);
            }

            public bool MatchesThreeTokensAndYear(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[0])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[1])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[2])
                    && file.UploadTime.Value.Year == Convert.ToInt32(ExpectedYear);
            }

            public bool MatchesFourTokensAndYear(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[0])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[1])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[2])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[3])
                    && file.UploadTime.Value.Year == Convert.ToInt32(ExpectedYear);
            }

            public bool MatchesFiveTokensAndYear(UploadedFile2 file)
            {
                return file.CategoryId == ExpectedCategoryId
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[0])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[1])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[2])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[3])
                    && file.FileDescription.ToLower().Contains(DelimitedValues.Split('|')[4])
                    && file.UploadTime.Value.Year == Convert.ToInt32(ExpectedYear);
            }
        }

        /// <summary>
        /// Holds two user names so the same state can test a UserProfile against either one.
        /// </summary>
        private sealed class FileFilterState
        {
            public string FirstCode;
            public string SecondCode;

            /// <summary>
            /// The string == compares ordinally and is case-sensitive. A null FirstCode matches
            /// only a user whose UserName is also null.
            /// </summary>
            public bool MatchesFirstCode(UserProfile user)
            {
                return user.UserName == FirstCode;
            }

            public bool MatchesSecondCode(UserProfile user)
            {
                return user.UserName == SecondCode;
            }
        }

        /// <summary>
        /// Single-name form of FileFilterState.
        /// </summary>
        private sealed class RowFilterState
        {
            public string Code;

            public bool MatchesCode(UserProfile user)
            {
                return user.UserName == Code;
            }
        }

        /// <summary>
        /// Matches by exact ID only, so at most one file matches when IDs are unique.
        /// </summary>
        private sealed class DeleteFilter
        {
            public long MessageId;

            public bool Matches(UploadedFile2 file)
            {
                return file.ID == MessageId;
            }
        }

        /// <summary>
        /// Identical test to DeleteFilter, kept separate so it holds its own ID value.
        /// </summary>
        private sealed class AltMessageIdFilter
        {
            public long AltMessageId;

            public bool Matches(UploadedFile2 file)
            {
                return file.ID == AltMessageId;
            }
        }
    }
}
