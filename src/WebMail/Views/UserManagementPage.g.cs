namespace WebMail.Views
{
    public partial class UserManagementPage
    {
        internal System.Windows.Controls.TabControl MainTabControl;
        internal System.Windows.Controls.TextBox UsernameInput;
        internal System.Windows.Controls.PasswordBox PasswordInput;
        internal System.Windows.Controls.TextBox CaptchaInput;
        internal System.Windows.Controls.Image CaptchaImage;
        internal System.Windows.Controls.TextBlock LoginStatusText;
        internal System.Windows.Controls.TextBlock ValidationMessageText;
        internal System.Windows.Controls.TextBlock UserInfoText;
        internal System.Windows.Controls.Image PreviewImage;
        internal System.Windows.Controls.ProgressBar UploadProgressBar;
        internal System.Windows.Controls.Button UploadButton;
        internal System.Windows.Controls.TextBlock FileSizeText;
        internal System.Windows.Controls.TextBlock FileNameText;
        internal System.Windows.Controls.TextBlock ProgressText;
        internal System.Windows.Controls.TextBox NewUsernameInput;
        internal System.Windows.Controls.PasswordBox NewPasswordInput;
        internal System.Windows.Controls.PasswordBox ConfirmPasswordInput;
        internal System.Windows.Controls.TextBox RealNameInput;
        internal System.Windows.Controls.TreeView DepartmentTree;
        internal System.Windows.Controls.TextBox PhoneInput;
        internal System.Windows.Controls.TextBox EmailInput;
        internal System.Windows.Controls.ListBox FileList;
        internal System.Windows.Controls.TextBox RemarkInput;
        internal System.Windows.Controls.Image AvatarImage;
        internal System.Windows.Controls.TextBlock WelcomeText;
        internal System.Windows.Controls.TextBlock SelectedFileText;
        internal System.Windows.Controls.TextBox ExtraInput1;
        internal System.Windows.Controls.TextBox ExtraInput2;
        internal System.Windows.Controls.Image ExtraImage;
        internal System.Windows.Controls.Button SendButton;
        internal System.Windows.Controls.RadioButton FilterAllRadio;
        internal System.Windows.Controls.RadioButton FilterActiveRadio;
        internal System.Windows.Controls.TextBox SearchInput;
        internal System.Windows.Controls.ComboBox SearchCombo;
        internal System.Windows.Controls.TextBlock ListSummaryText;
        internal System.Windows.Controls.DataGrid RecordGrid;
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/WebGarnetra;component/Views/UserManagementPage.xaml", System.UriKind.Relative));
            this.MainTabControl = (System.Windows.Controls.TabControl)this.FindName("MainTabControl");
            this.UsernameInput = (System.Windows.Controls.TextBox)this.FindName("UsernameInput");
            this.PasswordInput = (System.Windows.Controls.PasswordBox)this.FindName("PasswordInput");
            this.CaptchaInput = (System.Windows.Controls.TextBox)this.FindName("CaptchaInput");
            this.CaptchaImage = (System.Windows.Controls.Image)this.FindName("CaptchaImage");
            this.LoginStatusText = (System.Windows.Controls.TextBlock)this.FindName("LoginStatusText");
            this.ValidationMessageText = (System.Windows.Controls.TextBlock)this.FindName("ValidationMessageText");
            this.UserInfoText = (System.Windows.Controls.TextBlock)this.FindName("UserInfoText");
            this.PreviewImage = (System.Windows.Controls.Image)this.FindName("PreviewImage");
            this.UploadProgressBar = (System.Windows.Controls.ProgressBar)this.FindName("UploadProgressBar");
            this.UploadButton = (System.Windows.Controls.Button)this.FindName("UploadButton");
            this.FileSizeText = (System.Windows.Controls.TextBlock)this.FindName("FileSizeText");
            this.FileNameText = (System.Windows.Controls.TextBlock)this.FindName("FileNameText");
            this.ProgressText = (System.Windows.Controls.TextBlock)this.FindName("ProgressText");
            this.NewUsernameInput = (System.Windows.Controls.TextBox)this.FindName("NewUsernameInput");
            this.NewPasswordInput = (System.Windows.Controls.PasswordBox)this.FindName("NewPasswordInput");
            this.ConfirmPasswordInput = (System.Windows.Controls.PasswordBox)this.FindName("ConfirmPasswordInput");
            this.RealNameInput = (System.Windows.Controls.TextBox)this.FindName("RealNameInput");
            this.DepartmentTree = (System.Windows.Controls.TreeView)this.FindName("DepartmentTree");
            this.PhoneInput = (System.Windows.Controls.TextBox)this.FindName("PhoneInput");
            this.EmailInput = (System.Windows.Controls.TextBox)this.FindName("EmailInput");
            this.FileList = (System.Windows.Controls.ListBox)this.FindName("FileList");
            this.RemarkInput = (System.Windows.Controls.TextBox)this.FindName("RemarkInput");
            this.AvatarImage = (System.Windows.Controls.Image)this.FindName("AvatarImage");
            this.WelcomeText = (System.Windows.Controls.TextBlock)this.FindName("WelcomeText");
            this.SelectedFileText = (System.Windows.Controls.TextBlock)this.FindName("SelectedFileText");
            this.ExtraInput1 = (System.Windows.Controls.TextBox)this.FindName("ExtraInput1");
            this.ExtraInput2 = (System.Windows.Controls.TextBox)this.FindName("ExtraInput2");
            this.ExtraImage = (System.Windows.Controls.Image)this.FindName("ExtraImage");
            this.SendButton = (System.Windows.Controls.Button)this.FindName("SendButton");
            this.FilterAllRadio = (System.Windows.Controls.RadioButton)this.FindName("FilterAllRadio");
            this.FilterActiveRadio = (System.Windows.Controls.RadioButton)this.FindName("FilterActiveRadio");
            this.SearchInput = (System.Windows.Controls.TextBox)this.FindName("SearchInput");
            this.SearchCombo = (System.Windows.Controls.ComboBox)this.FindName("SearchCombo");
            this.ListSummaryText = (System.Windows.Controls.TextBlock)this.FindName("ListSummaryText");
            this.RecordGrid = (System.Windows.Controls.DataGrid)this.FindName("RecordGrid");
        }
    }
}
