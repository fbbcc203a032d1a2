/*
 * Shows the non-administrator user profiles held by a domain context in a paged data grid, and
 * fills combo boxes with category codes and a range of years. The constructor starts asynchronous
 * loads of three queries. OnNavigatedTo then hooks two handlers to the context's PropertyChanged
 * event, so the grid, pager and category list are rebuilt as loaded data changes the context.
 * pageSize and pageIndex drive both the slice that ReloadPagedYhs binds and which navigation
 * buttons it enables. A mail service callback removes a deleted entry from the file list, and the
 * detail button copies the selected user into GlobalState before opening a child window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Net.NetworkInformation;
using System.IO.IsolatedStorage;
using System.Windows.Data;
using WebGarnetra;
using WebGarnetra.ServiceReference_WebMail;
using WebMail.Web;
using UserProfile = WebMail.Web.UserProfile;
using System.ServiceModel.DomainServices.Client;
using System.Collections.ObjectModel;



namespace WebMail.Views
{
    public partial class FileListPage2 : Page
    {
        public PagedCollectionView itemListView;
        public PagedCollectionView pageview;
        private ChildWindow_dfyh childWindow;
        private ChildWindow_dfzyfb FileDetailWindow;
        internal Grid ContentGrid;
        internal TabControl MainTabControl;
        internal TabItem ListTabItem;
        internal Border DetailBorder;
        internal DataGrid ItemDataGrid;
        internal DataPager ItemDataPager;
        internal Button AddButton;
        internal Button EditButton;
        internal Button ApproveButton;
        internal Button RefreshButton;
        internal Button PreviousButton;
        internal Button NextButton;
        internal TextBlock DetailTitleText;
        internal TextBlock DetailBodyText;
        internal Button DetailCloseButton;
        internal TabItem DetailTabItem;
        internal ComboBox DetailComboBox;
        internal StackPanel DetailStackPanel;
        internal TextBlock DetailLabelText;
        internal ComboBox DetailFieldCombo;
        internal TextBlock DetailFieldLabel;
        internal ComboBox DateCombo;
        internal TextBlock DateLabel;
        internal ComboBox OwnerCombo;
        internal TextBlock OwnerLabel;
        internal ComboBox SearchFieldCombo;
        internal TextBlock SearchKeywordLabel;
        internal ComboBox CategoryCombo;
        internal TextBox NameTextBox;
        internal TextBox PathTextBox;
        internal TextBox KeywordTextBox;
        internal TextBox NoteTextBox;
        internal TextBox MenuHostTextBox;
        internal Button ExportButton;
        internal DataGrid fileGrid;
        internal RadioButton AllRadioButton;
        internal RadioButton ActiveRadioButton;
        internal Button ImportButton;
        internal ListBox FileListBox;
        internal Button UploadButton;
        internal ComboBox ModeCombo;
        internal TextBlock CountLabel;
        internal TextBlock ReportTitleText;
        internal TextBlock ReportBodyText;
        internal Button ReportCloseButton;
        internal TextBlock BtLabel;
        internal TextBlock MailStatusText;
        internal TabControl MailTabControl;
        internal DataGrid MailDataGrid;
        internal DataGrid MailHistoryDataGrid;
        internal TextBlock MailCountText;
        internal Button MailSendButton;
        internal Button CancelButton;
        internal Button CancelButton2;
        internal DataPager HistoryPager;
        internal TextBlock HistoryTitleText;
        internal Button HistoryCloseButton;
        internal TabItem HistoryTabItem;
        internal Image HistoryImage;
        private bool isInitialized;
        /// <summary>
        /// Holds a deferred LINQ query over domainContext.Users, so it is evaluated again each time
        /// the grid enumerates it.
        /// </summary>
        public IEnumerable<UserProfile> CurrentPageItems = null;
        public ObservableCollection<FileDetails> data_zysh = new ObservableCollection<FileDetails>();
        public ObservableCollection<AttachmentRecord> data_bt = new ObservableCollection<AttachmentRecord>();
        public ObservableCollection<FileListItem> data_sqsyyh = new ObservableCollection<FileListItem>();
        public ObservableCollection<FileListItem> data_sqsybm = new ObservableCollection<FileListItem>();
        SessionHelper PageListModel = new SessionHelper();
        ZxbgDomainContext domainContext = new ZxbgDomainContext();
        /// <summary>
        /// Rows per page, used by the ceiling division in the page-count helpers and by the Skip
        /// offset in ReloadPagedYhs.
        /// </summary>
        int pageSize = 6;
        int checkedCount = 0;
        /// <summary>
        /// Zero-based page number. With pageSize 6 and pageIndex 2, ReloadPagedYhs skips 12 users
        /// and shows the 13th to 18th.
        /// </summary>
        int pageIndex = 0;
        string searchKeyword = string.Empty;
        string sortExpression = string.Empty;
        string currentFolder2 = string.Empty;
        string fileNameText = string.Empty;
        /// <summary>
        /// Index into FileListBox.Items that the delete-completed handler removes once the service
        /// reports success.
        /// </summary>
        int selectedCount = 0;
        string exportFileName = string.Empty;

        string mailSenderText = string.Empty;
        string currentFolder = string.Empty;
        string folderNames = string.Empty;
        WebMailServiceSoapClient mailService = new WebMailServiceSoapClient();

        IEnumerable<UploadedFile2> currentPageRecords = null;

        public FileListPage2()
        {
            InitializeComponent();
            // Load runs asynchronously, so the entities arrive after the constructor returns; the
            // handlers subscribed in OnNavigatedTo pick them up then.
            domainContext.Load(domainContext.GetYhsQuery());
            domainContext.Load(domainContext.GetGyflsQuery());
            domainContext.Load(domainContext.GetGyzyfbsQuery());
            new FzztClass().creatMenu(NameTextBox);
            new FzztClass().creatMenu(PathTextBox);
            new FzztClass().creatMenu(KeywordTextBox);
            new FzztClass().creatMenu(NoteTextBox);
            new FzztClass().creatMenu(MenuHostTextBox);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Both handlers run on every property change of the context, so each rebuild reads
            // whatever data has arrived so far.
            domainContext.PropertyChanged += RebuildPageView;
            domainContext.PropertyChanged += OnGyflPropertyChanged;
            ReloadPagedYhs();
            FillPageNumberItems();
        }

        private void FillPageNumberItems()
        {
            ModeCombo.Items.Clear();
            // Index 0 holds a decoded label that stays selected by default, and twenty year
            // entries follow it.
            ModeCombo.Items.Add(WebContext.DecodeStringB(946443867));
            int year = DateTime.Now.Year;
            // Adds the ten years before the current year, oldest first. With current year Y, i = 0
            // gives Y - 10 and i = 9 gives Y - 1.
            for (int i = 0; i < 10; i++)
            {
                ModeCombo.Items.Add((year - (10 - i)).ToString());
            }
            // Adds the current year and the nine after it, Y to Y + 9, for 21 items in all.
            for (int i = 0; i < 10; i++)
            {
                ModeCombo.Items.Add((year + i).ToString());
            }
            ModeCombo.SelectedIndex = 0;
        }

        private void OnGyflPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                // The query is enumerated only in the loop below, so an exception there is
                // swallowed and can leave the combo box partly filled.
                IEnumerable<FileCategory> categories = domainContext.PublicClassifications.Where(item => HasCategoryCode(item));
                DetailComboBox.Items.Clear();
                foreach (FileCategory category in categories)
                {
                    TextBlock textBlock = new TextBlock();
                    textBlock.FontSize = 12;
                    textBlock.Text = category.CategoryCode;
                    // The code is shown as text while Tag keeps the entity ID, so the selected
                    // TextBlock carries its key.
                    textBlock.Tag = category.ID;
                    DetailComboBox.Items.Add(textBlock);
                }
            }
            catch
            {
            }
        }

        public void Webmail_FileDeleteCompleted_wjlb1(object sender, FileDeleteCompletedEventArgs e)
        {
            try
            {
                // e.Result is read only when e.Error is null, because of the short-circuit.
                // Success also needs the trimmed result to equal the decoded token.
                if (e.Error == null && e.Result.Trim() == WebContext.DecodeStringD(533876435))
                {
                    MessageBox.Show(WebContext.DecodeStringC(799788098), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                    // selectedCount must still point at the deleted item when the callback
                    // arrives. An out-of-range index throws into the outer catch, which skips the
                    // unsubscribe.
                    FileListBox.Items.RemoveAt(selectedCount);
                    MailStatusText.Text = string.Empty;
                }
                else
                {
                    MessageBox.Show(WebContext.DecodeStringE(1033692252), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                    MailStatusText.Text = string.Empty;
                }
                try
                {
                    // Detaching after each completion makes the handler fire once per
                    // subscription, so it must be attached again before every delete request.
                    mailService.FileDeleteCompleted -= Webmail_FileDeleteCompleted_wjlb1;
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        private void ReloadPagedYhs()
        {
            try
            {
                CurrentPageItems = domainContext.Users.Where(p => IsNotAdmin(p)).Skip(pageSize * pageIndex).Take(pageSize);
                ItemDataGrid.ItemsSource = CurrentPageItems;
                ItemDataGrid.SelectedIndex = 0;
                // All four buttons are enabled first and then some are disabled, so a middle page
                // leaves every button on. On the first page ApproveButton and RefreshButton go
                // off.
                NextButton.IsEnabled = true;
                ApproveButton.IsEnabled = true;
                RefreshButton.IsEnabled = true;
                PreviousButton.IsEnabled = true;
                if (pageIndex == 0)
                {
                    ApproveButton.IsEnabled = false;
                    RefreshButton.IsEnabled = false;
                }
                // On the last page PreviousButton and NextButton go off. With no users the count
                // is 0, and pageIndex 0 never equals -1, so these two stay enabled.
                if (pageIndex == (GetYhPageCount() - 1))
                {
                    PreviousButton.IsEnabled = false;
                    NextButton.IsEnabled = false;
                }
            }
            catch
            {
            }
        }

        private int GetYhPageCount()
        {
            try
            {
                int count = domainContext.Users.Count(p => IsNotAdmin(p));
                // Ceiling division: 13 users at 6 per page gives 2 + 1 = 3 pages, 12 users gives
                // 2, and 0 users gives 0.
                return count / pageSize + (count % pageSize > 0 ? 1 : 0);
            }
            catch
            {
                return 0;
            }
        }

        private int CountPagesByStatus()
        {
            try
            {
                // Same division as GetYhPageCount, counting only users that IsActiveNonAdmin
                // accepts. Any exception yields 0.
                int count = domainContext.Users.Count(p => IsActiveNonAdmin(p));
                return count / pageSize + (count % pageSize > 0 ? 1 : 0);
            }
            catch
            {
                return 0;
            }
        }

        private int CountPagesByArea()
        {
            try
            {
                int count = domainContext.Users.Count(p => IsInactiveNonAdmin(p));
                return count / pageSize + (count % pageSize > 0 ? 1 : 0);
            }
            catch
            {
                return 0;
            }
        }

        private void RebuildPageView(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            #region
            // Runs on every context change and rebinds the first six non-admin users. This
            // replaces the ItemsSource set by ReloadPagedYhs.
            CurrentPageItems = domainContext.Users.Where(p => IsNotAdmin(p)).Take(6);
            pageview = new PagedCollectionView(CurrentPageItems);
            ItemDataGrid.ItemsSource = pageview;
            // The grid and pager share one PagedCollectionView, so moving through the pager
            // changes the rows the grid shows.
            ItemDataPager.Source = pageview;
            // An empty user name or the rights value "人员" shows the decoded message and hides
            // DetailBorder. Any other account gets text built from its name and rights, with
            // DetailBorder shown.
            if (GlobalState.UserName == string.Empty
                || GlobalState.UserRights == "人员")
            {
                DetailTitleText.Visibility = Visibility.Visible;
                DetailTitleText.Text = WebContext.DecodeStringC(799788099);
                DetailBorder.Visibility = Visibility.Collapsed;
            }
            else
            {
                DetailTitleText.Visibility = Visibility.Visible;
                DetailTitleText.Text = "您尚未权限导入资源相关资料，如需要权限，请联系管理员。您的账号：" + GlobalState.UserName + "，权限名称：" + GlobalState.UserRights + "。";
                DetailBorder.Visibility = Visibility.Visible;
            }
            #endregion
        }

        private void OnDetailButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no row selected, user is null and reading email throws; the catch shows the
                // exception message instead of opening the window.
                UserProfile user = (UserProfile)ItemDataGrid.SelectedItem;
                // The peer fields are set before the child window is constructed, so anything it
                // reads from GlobalState already sees the selected user.
                GlobalState.PeerEmail = user.email;
                GlobalState.PeerUserName = user.UserName;
                GlobalState.PeerDisplayName = user.FullName;
                childWindow = new ChildWindow_dfyh(this);
                childWindow.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
