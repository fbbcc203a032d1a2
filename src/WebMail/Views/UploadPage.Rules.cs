/*
 * Match rules private to UploadPage. Each MessageFilter method tests one UploadedFile2 against the
 * filter's ExpectedCategoryId, PipeValues and YearText: the category must match, the file must be
 * reviewed, the lowercased description must contain the first three, four or five pipe-separated
 * tokens, and the upload year must equal YearText. CodeChecker compares a profile's user name with
 * its CodeText.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using WebMail.Web;
using WebMail.Views;

namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        private sealed partial class MessageFilter
        {
            public bool MatchesThreeTokensAndYear(UploadedFile2 file)
            {
                // Tests run left to right and stop at the first failure. Tokens are not
                // lowercased, so only lowercase tokens can match: PipeValues "q1|inv|tax" passes
                // for the description "Q1 Invoice Tax". A null YearText converts to 0, which
                // matches no year.
                return file.CategoryId == ExpectedCategoryId
                    && file.IsReviewed == true
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[0])
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[1])
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[2])
                    && file.UploadTime.Value.Year == Convert.ToInt32(YearText);
            }

            public bool MatchesFourTokensAndYear(UploadedFile2 file)
            {
                // Needs PipeValues to split into at least four parts; otherwise index 3 throws
                // once the category and review tests pass.
                return file.CategoryId == ExpectedCategoryId
                    && file.IsReviewed == true
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[0])
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[1])
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[2])
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[3])
                    && file.UploadTime.Value.Year == Convert.ToInt32(YearText);
            }

            public bool MatchesFiveTokensAndYear(UploadedFile2 file)
            {
                // Needs at least five tokens, and any tokens after the fifth are ignored.
                // UploadTime.Value throws if UploadTime is empty, but it is read only after every
                // earlier test passes.
                return file.CategoryId == ExpectedCategoryId
                    && file.IsReviewed == true
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[0])
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[1])
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[2])
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[3])
                    && file.FileDescription.ToLower().Contains(PipeValues.Split('|')[4])
                    && file.UploadTime.Value.Year == Convert.ToInt32(YearText);
            }
        }

        private sealed class CodeChecker
        {
            public string CodeText;

            public bool IsCodeValid(UserProfile user)
            {
                // The comparison is ordinal and case-sensitive, so a null CodeText matches only a
                // null UserName.
                return user.UserName == CodeText;
            }
        }
    }
}
