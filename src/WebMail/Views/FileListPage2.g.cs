using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using WebGarnetra;
using WebMail.Web;
using WebGarnetra.ServiceReference_WebMail;
using System.Windows.Browser;
using System.Windows.Threading;

namespace WebMail.Views
{
    public partial class FileListPage2 : Page
    {
        public void InitializeComponent()
        {
            if (isInitialized == false)
            {
                isInitialized = true;
                FileEntry.InitializeComponent(this, new System.Uri("/WebGarnetra;component/Views/Qxsh.xaml", System.UriKind.Relative), 651, 678);
                this.ContentGrid = (System.Windows.Controls.Grid)AccountPage.FindNamedElement(this, "LayoutRoot", 241, 138);
                this.MainTabControl = (System.Windows.Controls.TabControl)AccountPage.FindNamedElement(this, "TabControl1", 443, 448);
                this.ListTabItem = (System.Windows.Controls.TabItem)AccountPage.FindNamedElement(this, "TabItem1", 942, 981);
                this.DetailBorder = (System.Windows.Controls.Border)AccountPage.FindNamedElement(this, "Border", 88, 35);
                this.ItemDataGrid = (System.Windows.Controls.DataGrid)AccountPage.FindNamedElement(this, "DataGrid", 1021, 902);
                this.ItemDataPager = (System.Windows.Controls.DataPager)AccountPage.FindNamedElement(this, "DataPager", 74, 49);
                this.AddButton = (System.Windows.Controls.Button)AccountPage.FindNamedElement(this, "Button", 269, 374);
                this.EditButton = (System.Windows.Controls.Button)AccountPage.FindNamedElement(this, "Button1", 688, 715);
                this.ApproveButton = (System.Windows.Controls.Button)AccountPage.FindNamedElement(this, "Button2", 641, 762);
                this.RefreshButton = (System.Windows.Controls.Button)AccountPage.FindNamedElement(this, "Button3", 964, 959);
                this.PreviousButton = (System.Windows.Controls.Button)AccountPage.FindNamedElement(this, "Button5", 665, 738);
                this.NextButton = (System.Windows.Controls.Button)AccountPage.FindNamedElement(this, "Button4", 7, 124);
                this.DetailTitleText = (System.Windows.Controls.TextBlock)AccountPage.FindNamedElement(this, "TextBlock1", 671, 740);
                this.DetailBodyText = (System.Windows.Controls.TextBlock)AccountPage.FindNamedElement(this, "TextBlock4", 864, 795);
                this.DetailCloseButton = (System.Windows.Controls.Button)AccountPage.FindNamedElement(this, "Button6", 979, 936);
                this.DetailTabItem = (System.Windows.Controls.TabItem)AccountPage.FindNamedElement(this, "TabItem3", 612, 543);
                this.DetailComboBox = (System.Windows.Controls.ComboBox)AccountPage.FindNamedElement(this, "rblb", 497, 394);
                this.DetailStackPanel = (System.Windows.Controls.StackPanel)AccountPage.FindNamedElement(this, "shstackpanel", 501, 398);
                this.DetailLabelText = (System.Windows.Controls.TextBlock)AccountPage.FindNamedElement(this, "TextBlock2", 434, 457);
                this.DetailFieldCombo = (System.Windows.Controls.ComboBox)AccountPage.FindNamedElement(this, "kmbm", 915, 1000);
                this.DetailFieldLabel = (System.Windows.Controls.TextBlock)AccountPage.FindNamedElement(this, "TextBlock6", 701, 710);
                this.DateCombo = (System.Windows.Controls.ComboBox)AccountPage.FindNamedElement(this, "kmmc", 1013, 910);
                this.DateLabel = (System.Windows.Controls.TextBlock)AccountPage.FindNamedElement(this, "TextBlock12", 188, 199);
                this.OwnerCombo = (System.Windows.Controls.ComboBox)AccountPage.FindNamedElement(this, "zwmb", 689, 714);
                this.OwnerLabel = (System.Windows.Controls.TextBlock)AccountPage.FindNamedElement(this, "TextBlock13", 149, 238);
                this.SearchFieldCombo = (System.Windows.Controls.ComboBox)AccountPage.FindNamedElement(this, "zwlb", 766, 645);
                this.SearchKeywordLabel = (System.Windows.Controls.TextBlock)AccountPage.FindNamedElement(this, "TextBlock14", 641, 762);
                this.CategoryCombo = (System.Windows.Controls.ComboBox)AccountPage.FindNamedElement(this, "rylb", 78, 53);
                this.NameTextBox = (System.Windows.Controls.TextBox)AccountPage.FindNamedElement(this, "Name_TextBox", 222, 165);
                this.PathTextBox = (System.Windows.Controls.TextBox)AccountPage.FindNamedElement(this, "Name_TextBox1", 832, 827);
                this.KeywordTextBox = (System.Windows.Controls.TextBox)AccountPage.FindNamedElement(this, "Name_TextBox0", 670, 741);
                this.NoteTextBox = (System.Windows.Controls.TextBox)AccountPage.FindNamedElement(this, "Phone_TextBox", 588, 567);
                this.MenuHostTextBox = (System.Windows.Controls.TextBox)AccountPage.FindNamedElement(this, "s_name", 932, 991);
                this.ExportButton = (System.Windows.Controls.Button)AccountPage.FindNamedElement(this, "Button7", 527, 628);
                this.fileGrid = (System.Windows.Controls.DataGrid)AccountPage.FindNamedElement(this, "DataGrid1", 995, 920);
                this.AllRadioButton = (System.Windows.Controls.RadioButton)AccountPage.FindNamedElement(this, "SX0", 40, 83);
                this.ActiveRadioButton = (System.Windows.Controls.RadioButton)AccountPage.FindNamedElement(this, "JSX0", 339, 296);
                this.ImportButton = (System.Windows.Controls.Button)AccountPage.FindNamedElement(this, "Button10", 231, 156);
                this.FileListBox = (System.Windows.Controls.ListBox)AccountPage.FindNamedElement(this, "kmmclistbox", 903, 1020);
                this.UploadButton = (System.Windows.Controls.Button)AccountPage.FindNamedElement(this, "Buttonkmmcqd", 13, 118);
                this.ModeCombo = (System.Windows.Controls.ComboBox)AccountPage.FindNamedElement(this, "km", 513, 634);
                this.CountLabel = (System.Windows.Controls.TextBlock)this.FindName("dqmb");
                this.ReportTitleText = (System.Windows.Controls.TextBlock)this.FindName("dqmb1");
                this.ReportBodyText = (System.Windows.Controls.TextBlock)this.FindName("TextBlock5");
                this.ReportCloseButton = (System.Windows.Controls.Button)this.FindName("Button11");
                this.BtLabel = (System.Windows.Controls.TextBlock)this.FindName("TextBlock7");
                this.MailStatusText = (System.Windows.Controls.TextBlock)this.FindName("TextBlock8");
                this.MailTabControl = (System.Windows.Controls.TabControl)this.FindName("TabControl");
                this.MailDataGrid = (System.Windows.Controls.DataGrid)this.FindName("yzdj");
                this.MailHistoryDataGrid = (System.Windows.Controls.DataGrid)this.FindName("wyzdj");
                this.MailCountText = (System.Windows.Controls.TextBlock)this.FindName("TextBlock9");
                this.MailSendButton = (System.Windows.Controls.Button)this.FindName("Button17");
                this.CancelButton = (System.Windows.Controls.Button)this.FindName("Button18");
                this.CancelButton2 = (System.Windows.Controls.Button)this.FindName("Button9");
                this.HistoryPager = (System.Windows.Controls.DataPager)this.FindName("DataPager1");
                this.HistoryTitleText = (System.Windows.Controls.TextBlock)this.FindName("dqmb2");
                this.HistoryCloseButton = (System.Windows.Controls.Button)this.FindName("Button16");
                this.HistoryTabItem = (System.Windows.Controls.TabItem)this.FindName("selectitem");
                this.HistoryImage = (System.Windows.Controls.Image)this.FindName("Image1");
            }
        }
        private static bool HasCategoryCode(WebMail.Web.FileCategory item)
        {
            return (item.CategoryCode != null);
        }

        private static bool IsNotAdmin(WebMail.Web.UserProfile item)
        {
            return WebGarnetra.ServiceReference_WebMail.FileDeleteCompletedEventArgs.AreDifferent(item.UserName, WebContext.DecodeStringB(946443923), 870, 783);
        }

        private static bool IsActiveNonAdmin(WebMail.Web.UserProfile item)
        {
            bool result;
            if (WebGarnetra.ServiceReference_WebMail.FileDeleteCompletedEventArgs.AreDifferent(item.UserName, WebContext.DecodeStringA(1598644793), 812, 837))
            {
                result = item.IsActive == true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        private static bool IsInactiveNonAdmin(WebMail.Web.UserProfile item)
        {
            bool result;
            if (WebGarnetra.ServiceReference_WebMail.FileDeleteCompletedEventArgs.AreDifferent(item.UserName, WebContext.DecodeStringE(1033692232), 795, 882))
            {
                result = item.IsActive != true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        private bool IsSelectedCategory(WebMail.Web.FileCategory item)
        {
            return (item.CategoryCode == UploadFileInfo.GetText((TextBlock)GetSelectedItemValue(DetailComboBox, 991, 934), 624, 603));
        }

        private static bool? GetIsReviewed(WebMail.Web.UploadedFile2 item)
        {
            return item.IsReviewed;
        }

        private static System.DateTime? GetUploadTime(WebMail.Web.UploadedFile2 item)
        {
            return item.UploadTime;
        }

        private static bool IsResponseOk(string text)
        {
            return ContainsToken(WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(text, 696, 642), WebContext.DecodeStringC(799788048), 559, 565);
        }

        private static bool IsResponseNotOk(string text)
        {
            return !ContainsToken(WebGarnetra.ServiceReference_WebMail.SendResponse.TrimText(text, 733, 743), WebContext.DecodeStringB(946443821), 973, 983);
        }

        private static string ExtractUploadPart(string text)
        {
            return WebGarnetra.ServiceReference1.UploadRequest.ExtractSubstring(text, 0, 2, 963, 988);
        }

        private static bool IsOwnDepartment(string text)
        {
            return IndentifyCodeClass.AreCodesEqual(text, GlobalState.DepartmentCode, 254, 202);
        }

        private static bool IsLoggedInUser(WebMail.Web.UserProfile item)
        {
            return IndentifyCodeClass.AreCodesEqual(item.UserName, GlobalState.UserName, 191, 139);
        }

        private static bool IsApproved(WebMail.Web.UploadedFile2 item)
        {
            bool result;
            if (item.IsReviewed == true)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        private static bool IsRejected(WebMail.Web.UploadedFile2 item)
        {
            bool result;
            if (item.IsReviewed != false)
            {
                result = false;
            }
            else
            {
                result = item.ReviewerName != null;
            }
            return result;
        }

        private static bool IsPending(WebMail.Web.UploadedFile2 item)
        {
            bool result;
            if (item.IsReviewed != false)
            {
                result = false;
            }
            else
            {
                result = item.ReviewerName == null;
            }
            return result;
        }

        internal static bool ContainsToken(string text, string token, int key1, int key2)
        {
            return text.Contains(token);
        }

        internal static object GetSelectedItemValue(System.Windows.Controls.Primitives.Selector selector, int key1, int key2)
        {
            return selector.SelectedItem;
        }

        internal static string FormatDate(ref System.DateTime date, string format, int key1, int key2)
        {
            return date.ToString(format);
        }

        private sealed partial class MailFilter
        {

            public string ExpectedYear;
            public string DelimitedValues;
            public int ExpectedCategoryId;

            public MailFilter()
            {
            }

            public bool MatchesOneToken(WebMail.Web.UploadedFile2 item)
            {
                bool result = false;
                if (item.CategoryId == ExpectedCategoryId)
                {
                    string description = WebGarnetra.ServiceReference_WebMail.SendRequestBody.ToLowerText(item.FileDescription, 845, 817);
                    if (ContainsToken(description, WebGarnetra.ServiceReference_WebMail.SendResponseBody.SplitText(DelimitedValues, new char[] { '|' }, 71, 35)[0], 162, 184))
                    {
                        result = true;
                    }
                }
                return result;
            }
        }
    }
}
