using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using WebGarnetra;
using WebGarnetra.ServiceReference1;
using WebGarnetra.ServiceReference_WebMail;
namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        private static string DecodeBmPath(WebMail.Web.UserProfile user)
        {
            return user.Department.Substring(0, 2);
        }

        private static string GetBm(WebMail.Web.UserProfile user)
        {
            return user.Department;
        }

        private static bool HasFlsm(WebMail.Web.FileCategory category)
        {
            return category.CategoryCode != null;
        }

        private static string GetFlsm(WebMail.Web.FileCategory category)
        {
            return category.CategoryCode;
        }

        private static bool IsFlsmPresent(WebMail.Web.FileCategory category)
        {
            return category.CategoryCode != null;
        }

        private static bool IsFlsmSet(WebMail.Web.FileCategory category)
        {
            return category.CategoryCode != null;
        }

        private bool IsUploadAllowed(WebMail.Web.UserProfile user)
        {
            return user.Department == ((TextBlock)ListCombo.SelectedItem).Text && user.IsActive == true;
        }

        private bool IsFlsmMatch(WebMail.Web.FileCategory category)
        {
            return category.CategoryCode == ((TextBlock)CategoryBox.SelectedItem).Text;
        }

        private static bool GetSubmitFlag(WebGarnetra.UserProfile user)
        {
            return user.IsSelected;
        }

        private static bool IsSqSet(WebGarnetra.UserProfile user)
        {
            return user.IsSelected;
        }

        private static bool IsSqBmSet(DepartmentInfo department)
        {
            return department.IsSelected;
        }

        private bool IsFlsmMatchAlt(WebMail.Web.FileCategory category)
        {
            return category.CategoryCode == ((TextBlock)CategoryBox.SelectedItem).Text;
        }

        private static int GetFileId(WebMail.Web.FileCategory category)
        {
            return category.ID;
        }

        private static bool IsSqActive(WebGarnetra.UserProfile user)
        {
            return user.IsSelected;
        }

        private static bool IsSqBmActive(DepartmentInfo department)
        {
            return department.IsSelected;
        }

        private static bool HasSfxkValue(WebMail.Web.UserProfile user)
        {
            return user.IsActive == true;
        }

        private static DateTime? GetSubmitTime(WebMail.Web.UploadedFile2 file)
        {
            return file.UploadTime;
        }

        private bool IsIdMatch(WebMail.Web.UploadedFile2 file)
        {
            return file.ID == (long)((TextBlock)SourceCombo.SelectedItem).Tag;
        }

        private static bool IsWebMailSuccess(string response)
        {
            return response.Trim().Contains(WebContext.DecodeStringA(1598644853));
        }

        private static bool IsWebMailFailure(string response)
        {
            return !response.Trim().Contains(WebContext.DecodeStringE(1033692173));
        }

        private static string GetBmValue(WebMail.Web.UserProfile user)
        {
            return user.Department;
        }

        private bool IsBmMatch(WebMail.Web.UserProfile user)
        {
            return user.Department == ((TextBlock)SummaryCombo.SelectedItem).Text;
        }

        private static string GetBmText(WebMail.Web.UserProfile user)
        {
            return user.Department;
        }

        private static bool IsSqEnabled(WebGarnetra.UserProfile user)
        {
            return user.IsSelected;
        }

        private static bool IsSqBmEnabled(DepartmentInfo department)
        {
            return department.IsSelected;
        }

        private static bool IsSqVisible(WebGarnetra.UserProfile user)
        {
            return user.IsSelected;
        }

        private static bool IsSqBmVisible(DepartmentInfo department)
        {
            return department.IsSelected;
        }

        private bool IsIdMatchAlt(WebMail.Web.UploadedFile2 file)
        {
            return file.ID == (long)((TextBlock)SourceCombo.SelectedItem).Tag;
        }

        private bool IsFlsmMatchSecond(WebMail.Web.FileCategory category)
        {
            return category.CategoryCode == ((TextBlock)RecordCombo.SelectedItem).Text;
        }

        private static bool? GetReviewFlag(WebMail.Web.UploadedFile2 file)
        {
            return file.IsReviewed;
        }

        private static DateTime? GetSubmitTime1(WebMail.Web.UploadedFile2 file)
        {
            return file.UploadTime;
        }

        private static bool? GetReviewFlag1(WebMail.Web.UploadedFile2 file)
        {
            return file.IsReviewed;
        }

        private static DateTime? GetSubmitTime2(WebMail.Web.UploadedFile2 file)
        {
            return file.UploadTime;
        }

        private static bool? GetReviewFlag2(WebMail.Web.UploadedFile2 file)
        {
            return file.IsReviewed;
        }

        private static DateTime? GetSubmitTime3(WebMail.Web.UploadedFile2 file)
        {
            return file.UploadTime;
        }

        private static bool? GetReviewFlag3(WebMail.Web.UploadedFile2 file)
        {
            return file.IsReviewed;
        }

        private static DateTime? GetSubmitTime4(WebMail.Web.UploadedFile2 file)
        {
            return file.UploadTime;
        }

        private static bool? GetReviewFlag4(WebMail.Web.UploadedFile2 file)
        {
            return file.IsReviewed;
        }

        private static DateTime? GetSubmitTime5(WebMail.Web.UploadedFile2 file)
        {
            return file.UploadTime;
        }

        private static bool? GetReviewFlag5(WebMail.Web.UploadedFile2 file)
        {
            return file.IsReviewed;
        }

        private static DateTime? GetSubmitTime6(WebMail.Web.UploadedFile2 file)
        {
            return file.UploadTime;
        }

        private static bool? GetReviewFlag6(WebMail.Web.UploadedFile2 file)
        {
            return file.IsReviewed;
        }

        private static DateTime? GetSubmitTime7(WebMail.Web.UploadedFile2 file)
        {
            return file.UploadTime;
        }

        private static bool? GetReviewFlag7(WebMail.Web.UploadedFile2 file)
        {
            return file.IsReviewed;
        }

        private static DateTime? GetSubmitTime8(WebMail.Web.UploadedFile2 file)
        {
            return file.UploadTime;
        }

        private static bool? GetReviewFlag8(WebMail.Web.UploadedFile2 file)
        {
            return file.IsReviewed;
        }

        private static DateTime? GetSubmitTime9(WebMail.Web.UploadedFile2 file)
        {
            return file.UploadTime;
        }

        private static bool? GetReviewFlag9(WebMail.Web.UploadedFile2 file)
        {
            return file.IsReviewed;
        }

        private static DateTime? GetSubmitTime10(WebMail.Web.UploadedFile2 file)
        {
            return file.UploadTime;
        }

        private static bool IsSsbmMatch(string code)
        {
            return code == GlobalState.DepartmentCode;
        }

        private bool IsBmMatchAlt(WebMail.Web.UserProfile user)
        {
            return user.Department == ((TextBlock)DepartmentComboBox.SelectedItem).Text;
        }

        private static string GetBmRaw(WebMail.Web.UserProfile user)
        {
            return user.Department;
        }

        private static string GetBmSource(WebMail.Web.UserProfile user)
        {
            return user.Department;
        }
    }
}
