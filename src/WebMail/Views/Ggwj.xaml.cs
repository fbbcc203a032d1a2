/*
 * Static and instance helpers for the upload page. Each one takes a single user profile, file
 * category, uploaded file, department or response string, and returns a key or a yes/no test. The
 * instance helpers compare the item with the current selection of one of the page's combo boxes.
 * Every combo item is read as a TextBlock, and its Text or Tag is the value compared.
 */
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
        /// <summary>
        /// Returns the first two characters of Department, so "XY12" gives "XY". Substring throws
        /// if Department is null or shorter than two characters.
        /// </summary>
        private static string GetDepartmentPrefix(WebMail.Web.UserProfile user)
        {
            return user.Department.Substring(0, 2);
        }

        private static string GetDepartment(WebMail.Web.UserProfile user)
        {
            return user.Department;
        }

        private static bool HasCategoryCode(WebMail.Web.FileCategory category)
        {
            return category.CategoryCode != null;
        }

        private static string GetCategoryCode(WebMail.Web.FileCategory category)
        {
            return category.CategoryCode;
        }

        /// <summary>
        /// Matches only users whose Department equals the selected TextBlock's Text and whose
        /// IsActive compares equal to true. The cast fails if the selected item is not a TextBlock,
        /// and reading Text throws if nothing is selected.
        /// </summary>
        private bool IsActiveInListCombo(WebMail.Web.UserProfile user)
        {
            return user.Department == ((TextBlock)ListCombo.SelectedItem).Text && user.IsActive == true;
        }

        private bool IsChosenInCategoryBox(WebMail.Web.FileCategory category)
        {
            return category.CategoryCode == ((TextBlock)CategoryBox.SelectedItem).Text;
        }

        private static bool IsSelectedUser(WebGarnetra.UserProfile user)
        {
            return user.IsSelected;
        }

        private static bool IsSelectedDepartment(DepartmentInfo department)
        {
            return department.IsSelected;
        }

        private static int GetCategoryId(WebMail.Web.FileCategory category)
        {
            return category.ID;
        }

        private static bool IsActiveUser(WebMail.Web.UserProfile user)
        {
            return user.IsActive == true;
        }

        private static DateTime? GetUploadTime(WebMail.Web.UploadedFile2 file)
        {
            return file.UploadTime;
        }

        /// <summary>
        /// Unboxing Tag to long needs Tag to hold a boxed long; a boxed int throws
        /// InvalidCastException.
        /// </summary>
        private bool IsChosenInSourceCombo(WebMail.Web.UploadedFile2 file)
        {
            return file.ID == (long)((TextBlock)SourceCombo.SelectedItem).Tag;
        }

        /// <summary>
        /// Trims the response, then checks that it contains a decoded marker string. A null
        /// response throws.
        /// </summary>
        private static bool IsWebMailSuccess(string response)
        {
            return response.Trim().Contains(WebContext.DecodeStringA(1598644853));
        }

        /// <summary>
        /// Reports failure when the trimmed response lacks its decoded marker. This marker is
        /// decoded by a different method from the one IsWebMailSuccess uses.
        /// </summary>
        private static bool IsWebMailFailure(string response)
        {
            return !response.Trim().Contains(WebContext.DecodeStringE(1033692173));
        }

        private bool IsInSummaryCombo(WebMail.Web.UserProfile user)
        {
            return user.Department == ((TextBlock)SummaryCombo.SelectedItem).Text;
        }

        private bool IsChosenInRecordCombo(WebMail.Web.FileCategory category)
        {
            return category.CategoryCode == ((TextBlock)RecordCombo.SelectedItem).Text;
        }

        private static bool? GetIsReviewed(WebMail.Web.UploadedFile2 file)
        {
            return file.IsReviewed;
        }

        /// <summary>
        /// Compares the code with the current value of GlobalState.DepartmentCode, read anew on
        /// every call.
        /// </summary>
        private static bool IsOwnDepartment(string code)
        {
            return code == GlobalState.DepartmentCode;
        }

        private bool IsInDepartmentCombo(WebMail.Web.UserProfile user)
        {
            return user.Department == ((TextBlock)DepartmentComboBox.SelectedItem).Text;
        }
    }
}
