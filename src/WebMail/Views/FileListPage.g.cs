namespace WebMail.Views
{
    public partial class FileListPage
    {
        internal System.Windows.Controls.Border OverlayBorder;
        internal System.Windows.Controls.Border ContentBorder;
        internal System.Windows.Controls.TabControl MainTabs;
        internal System.Windows.Controls.TextBlock StatusText;
        internal System.Windows.Controls.Button StatusButton;
        internal System.Windows.Controls.TextBox KeywordBox;
        internal System.Windows.Controls.TextBox SecondaryBox;
        internal System.Windows.Controls.TextBox Level1Input;
        internal System.Windows.Controls.TextBox Level3Input;
        internal System.Windows.Controls.TextBox GroupInput;
        internal System.Windows.Controls.TextBox OwnerInput;
        internal System.Windows.Controls.ComboBox PrimaryCombo;
        internal System.Windows.Controls.ComboBox Level1Combo;
        internal System.Windows.Controls.ComboBox Level2Combo;
        internal System.Windows.Controls.ComboBox Level3Combo;
        internal System.Windows.Controls.ComboBox OwnerCombo;
        internal System.Windows.Controls.ComboBox GroupCombo;
        internal System.Windows.Controls.ComboBox ItemCombo;
        internal System.Windows.Controls.ComboBox DetailCombo;
        internal System.Windows.Controls.ComboBox StatusCombo;
        internal System.Windows.Controls.ComboBox RecordList;
        internal System.Windows.Controls.TextBox KeyPart1Box;
        internal System.Windows.Controls.TextBox KeyPart2Box;
        internal System.Windows.Controls.TextBox KeyPart3Box;
        internal System.Windows.Controls.TextBox KeyPart4Box;
        internal System.Windows.Controls.TextBox KeyPart5Box;
        internal System.Windows.Controls.TextBox EditField1;
        internal System.Windows.Controls.TextBox EditField2;
        internal System.Windows.Controls.TextBox EditField3;
        internal System.Windows.Controls.TextBox EditField4;
        internal System.Windows.Controls.TextBox EditField5;
        internal System.Windows.Controls.TextBox EditField6;
        internal System.Windows.Controls.TextBox RecordEditField1;
        internal System.Windows.Controls.TextBox RecordEditField2;
        internal System.Windows.Controls.TextBox RecordEditField3;
        internal System.Windows.Controls.TextBox RecordEditField4;
        internal System.Windows.Controls.TextBox RecordEditField5;
        internal System.Windows.Controls.TextBox RecordEditField6;
        internal System.Windows.Controls.TextBox RecordEditField7;
        internal System.Windows.Controls.TextBox RecordEditField8;
        internal System.Windows.Controls.TextBox RecordEditField9;
        internal System.Windows.Controls.TextBox RecordEditField10;
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/WebGarnetra;component/Views/FileListPage.xaml", System.UriKind.Relative));
            this.OverlayBorder = (System.Windows.Controls.Border)this.FindName("OverlayBorder");
            this.ContentBorder = (System.Windows.Controls.Border)this.FindName("ContentBorder");
            this.MainTabs = (System.Windows.Controls.TabControl)this.FindName("MainTabs");
            this.StatusText = (System.Windows.Controls.TextBlock)this.FindName("StatusText");
            this.StatusButton = (System.Windows.Controls.Button)this.FindName("StatusButton");
            this.KeywordBox = (System.Windows.Controls.TextBox)this.FindName("KeywordBox");
            this.SecondaryBox = (System.Windows.Controls.TextBox)this.FindName("SecondaryBox");
            this.Level1Input = (System.Windows.Controls.TextBox)this.FindName("Level1Input");
            this.Level3Input = (System.Windows.Controls.TextBox)this.FindName("Level3Input");
            this.GroupInput = (System.Windows.Controls.TextBox)this.FindName("GroupInput");
            this.OwnerInput = (System.Windows.Controls.TextBox)this.FindName("OwnerInput");
            this.PrimaryCombo = (System.Windows.Controls.ComboBox)this.FindName("PrimaryCombo");
            this.Level1Combo = (System.Windows.Controls.ComboBox)this.FindName("Level1Combo");
            this.Level2Combo = (System.Windows.Controls.ComboBox)this.FindName("Level2Combo");
            this.Level3Combo = (System.Windows.Controls.ComboBox)this.FindName("Level3Combo");
            this.OwnerCombo = (System.Windows.Controls.ComboBox)this.FindName("OwnerCombo");
            this.GroupCombo = (System.Windows.Controls.ComboBox)this.FindName("GroupCombo");
            this.ItemCombo = (System.Windows.Controls.ComboBox)this.FindName("ItemCombo");
            this.DetailCombo = (System.Windows.Controls.ComboBox)this.FindName("DetailCombo");
            this.StatusCombo = (System.Windows.Controls.ComboBox)this.FindName("StatusCombo");
            this.RecordList = (System.Windows.Controls.ComboBox)this.FindName("RecordList");
            this.KeyPart1Box = (System.Windows.Controls.TextBox)this.FindName("KeyPart1Box");
            this.KeyPart2Box = (System.Windows.Controls.TextBox)this.FindName("KeyPart2Box");
            this.KeyPart3Box = (System.Windows.Controls.TextBox)this.FindName("KeyPart3Box");
            this.KeyPart4Box = (System.Windows.Controls.TextBox)this.FindName("KeyPart4Box");
            this.KeyPart5Box = (System.Windows.Controls.TextBox)this.FindName("KeyPart5Box");
            this.EditField1 = (System.Windows.Controls.TextBox)this.FindName("EditField1");
            this.EditField2 = (System.Windows.Controls.TextBox)this.FindName("EditField2");
            this.EditField3 = (System.Windows.Controls.TextBox)this.FindName("EditField3");
            this.EditField4 = (System.Windows.Controls.TextBox)this.FindName("EditField4");
            this.EditField5 = (System.Windows.Controls.TextBox)this.FindName("EditField5");
            this.EditField6 = (System.Windows.Controls.TextBox)this.FindName("EditField6");
            this.RecordEditField1 = (System.Windows.Controls.TextBox)this.FindName("RecordEditField1");
            this.RecordEditField2 = (System.Windows.Controls.TextBox)this.FindName("RecordEditField2");
            this.RecordEditField3 = (System.Windows.Controls.TextBox)this.FindName("RecordEditField3");
            this.RecordEditField4 = (System.Windows.Controls.TextBox)this.FindName("RecordEditField4");
            this.RecordEditField5 = (System.Windows.Controls.TextBox)this.FindName("RecordEditField5");
            this.RecordEditField6 = (System.Windows.Controls.TextBox)this.FindName("RecordEditField6");
            this.RecordEditField7 = (System.Windows.Controls.TextBox)this.FindName("RecordEditField7");
            this.RecordEditField8 = (System.Windows.Controls.TextBox)this.FindName("RecordEditField8");
            this.RecordEditField9 = (System.Windows.Controls.TextBox)this.FindName("RecordEditField9");
            this.RecordEditField10 = (System.Windows.Controls.TextBox)this.FindName("RecordEditField10");
        }
    }
}
