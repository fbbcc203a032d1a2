/*
 * A page whose code-behind holds internal references to controls spread over several tab controls
 * and runs a chunked file upload through a web service. The constructor builds the visual tree,
 * starts four domain-context queries and hands fifteen text boxes to FzztClass.creatMenu. The two
 * completion handlers each drive one upload: every completed call drops the chunk just sent from
 * UploadFileInfo.Data and, while chunks remain, sends the next one with the same info object as
 * user state. Sending from the completion handler means a file's chunks go strictly one after
 * another. The first handler reports to ResultText, FileList and UploadButton2; the second reports
 * to InfoText, FileListBox and UploadButton.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.DomainServices.Client;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WebGarnetra.ServiceReference2;
using WebGarnetra;

namespace WebMail.Views
{
    public partial class UploadPage : Page 
    {
        
    	PagedCollectionView filesView;

        /// <summary>
        /// Controls used by the handlers and constructor below; the constructor calls
        /// InitializeComponent before it touches any of them.
        /// </summary>
        internal Grid mainGrid;
        internal TabControl MainTabs;
        internal TabItem uploadTab;
        internal ComboBox CategoryBox;
        internal StackPanel ButtonPanel;
        internal TextBlock uploadTypeLabel;
        internal ComboBox departmentCombo;
        internal TextBlock departmentLabel;
        internal ComboBox categoryCombo;
        internal TextBlock categoryLabel;
        internal ComboBox yearCombo;
        internal TextBlock yearLabel;
        internal ComboBox stageCombo;
        internal TextBlock stageLabel;
        internal ComboBox statusCombo;
        internal TextBox titleTextBox;
        internal TextBox codeTextBox;
        internal TextBox nameTextBox;
        internal TextBox numberTextBox;
        internal TextBox remarkTextBox;
        internal ProgressBar UploadProgressBar;
        internal Button UploadButton;
        internal Button DeleteButton;
        internal Button cancelButton;
        internal TextBlock progressLabel;
        internal TextBlock statusLabel;
        internal TextBlock StatusText;
        internal TextBlock fileInfoLabel;
        internal ListBox FileListBox;
        internal Button removeFileButton;
        internal TextBlock InfoText;
        internal TabControl secondaryTabControl;
        internal TabItem listTab;
        internal Border filterBorder;
        internal ComboBox DepartmentComboBox;
        internal Button searchButton;
        internal RadioButton SelectedDepartmentRadio;
        internal RadioButton UnselectedDepartmentRadio;
        internal DataGrid DepartmentGrid;
        internal RadioButton approvedRadio;
        internal Button exportButton;
        internal TabItem detailTab;
        internal Border detailBorder;
        internal ComboBox ListCombo;
        internal Button printButton;
        internal RadioButton IncludeAllRadio;
        internal RadioButton PendingOnlyRadio;
        internal DataGrid ResultGrid;
        internal RadioButton reviewRadio;
        internal Button reviewButton;
        internal TabItem historyTab;
        internal ComboBox GyflCombo;
        internal StackPanel historyPanel;
        internal TextBlock historyLabel;
        internal ComboBox ResultCombo;
        internal TextBlock historyFilterLabel;
        internal ComboBox DistrictCombo;
        internal TextBlock startLabel;
        internal ComboBox CityCombo;
        internal TextBlock endLabel;
        internal ComboBox CounterCombo;
        internal TextBlock ownerLabel;
        internal ComboBox TypeCombo;
        internal TextBox NameBox;
        internal TextBox NumberBox;
        internal TextBox AddressBox;
        internal TextBox PhoneBox;
        internal TextBox EmailBox;
        internal ProgressBar LoadProgress;
        internal Button UploadButton2;
        internal Button clearButton;
        internal Button saveButton;
        internal TextBlock importLabel;
        internal TextBlock importStatusLabel;
        internal TextBlock StatusText2;
        internal ListBox FileList;
        internal Button refreshButton;
        internal TextBlock ResultText;
        internal ComboBox SourceCombo;
        internal TabControl attachmentTabControl;
        internal TabItem attachmentTab;
        internal Border attachmentBorder;
        internal ComboBox SummaryCombo;
        internal Button attachmentButton;
        internal RadioButton FilterRadio;
        internal RadioButton InverseRadio;
        internal DataGrid DepartmentGrid2;
        internal RadioButton archiveRadio;
        internal Button archiveButton;
        internal TabItem archiveTab;
        internal Border archiveBorder;
        internal ComboBox FilterComboBox;
        internal Button archiveSubmitButton;
        internal RadioButton SelectedUserRadio;
        internal RadioButton UnselectedUserRadio;
        internal DataGrid ApplicantGrid;
        internal RadioButton signRadio;
        internal Button signButton;
        internal TabItem signTab;
        internal ComboBox RecordCombo;
        internal StackPanel signPanel;
        internal TextBlock TypeLabel;
        internal ComboBox StatusComboBox;
        internal TextBlock StatusLabel;
        internal ComboBox OwnerComboBox;
        internal TextBlock OwnerLabel;
        internal ComboBox DateComboBox;
        internal TextBlock DateLabel;
        internal ComboBox SizeComboBox;
        internal TextBlock SizeLabel;
        internal ComboBox SortComboBox;
        internal TextBox TypeTextBox;
        internal TextBox StatusTextBox;
        internal TextBox OwnerTextBox;
        internal TextBox DateTextBox;
        internal TextBox SizeTextBox;
        internal DataGrid FileGrid;
        internal Button resultButton;
        internal ListBox AttachmentList;
        internal ComboBox MainCombo;
        internal TextBlock DetailText;
        internal DataPager FilePager;
        internal TextBlock resultCountLabel;
        internal Button resultCloseButton;
        internal TabItem resultTab;
        internal Image resultImage;

        bool isUploading;
		
		string selectedFileName = WebContext.DecodeStringB(946443804); 
	
        string currentFolder2 = WebContext.DecodeStringD(533876392);
        int pageIndex=0;
        string moduleCode = WebContext.DecodeStringC(799788071);
        /// <summary>
        /// Public observable collections, so views bound to them are notified when items are added
        /// or removed.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<FileDetails> data_zysh = new System.Collections.ObjectModel.ObservableCollection<FileDetails>();
        public System.Collections.ObjectModel.ObservableCollection<AttachmentRecord> data_bt = new System.Collections.ObjectModel.ObservableCollection<AttachmentRecord>();
        string baseUrl = WebContext.DecodeStringA(1598644856);
        string currentFileName = WebContext.DecodeStringE(1033692222);
        /// <summary>
        /// Used as the visible text of each history entry added when an upload finishes.
        /// </summary>
        string deptCode = WebContext.DecodeStringC(799788071); 
		
		string currentFolder = WebContext.DecodeStringB(946443804);
        int fileCount=0;
        string userName = WebContext.DecodeStringE(1033692222);
        Random random = new Random();
        //记录多个文件路径
        List<FilesClass> pendingFiles = new List<FilesClass>();
        System.IO.FileStream fileStream = null;
        
        /// <summary>
        /// Both SOAP clients are created once per page instance and live as long as the page.
        /// </summary>
        WebGarnetra.ServiceReference1.WebService1SoapClient uploadClient = new WebGarnetra.ServiceReference1.WebService1SoapClient();
        WebGarnetra.ServiceReference_WebMail.WebMailServiceSoapClient mailClient = new WebGarnetra.ServiceReference_WebMail.WebMailServiceSoapClient();
        FilesClass currentFile = null;
       
        byte[] buffer = null;
      
        
        //记录当前处理文件序列
        int fileCounter = 1;
        
        int chunkSize = 0;
        double bytesSent = 0;
        int currentIndex = 0;
        SessionHelper sessionState = new SessionHelper();
        /// <summary>
        /// The constructor's Load calls fill this context asynchronously, so its entity sets are
        /// not yet populated when construction returns.
        /// </summary>
        WebMail.Web.ZxbgDomainContext domainContext = new WebMail.Web.ZxbgDomainContext();
        public System.Collections.ObjectModel.ObservableCollection<WebGarnetra.UserProfile> UserList = new System.Collections.ObjectModel.ObservableCollection<WebGarnetra.UserProfile>();
        public System.Collections.ObjectModel.ObservableCollection<DepartmentInfo> DepartmentList = new System.Collections.ObjectModel.ObservableCollection<DepartmentInfo>();
        #region 上传完成后调用，用于记录已上传记录并生成历史记录
        //上传完成后调用，用于记录已上传记录并生成历史记录
        void OnUploadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            
            // On failure only the message is shown; the sent chunk stays in Data, no further chunk
            // is sent and the button lines at the end are not reached.
            if (e.Error != null)
            {
                ResultText.Text = e.Error.Message;
                return;
            }
            // UserState is the same UploadFileInfo passed to each ActionUploadAsync call, so
            // progress and the remaining chunks carry over from one call to the next.
            UploadFileInfo info = e.UserState as UploadFileInfo;

            // Status counts kilobytes. Length is an int, so the division truncates per chunk: a
            // 1500-byte chunk adds 1 and its remaining 476 bytes are not counted.
            info.Status += info.Data[0].Length / 1024;
            // Removing the completed chunk makes Data[0] the next chunk to send, so Data works as
            // a queue.
            info.Data.RemoveAt(0);

            // A non-empty list means more chunks remain. The next one is sent from inside this
            // handler, so this handler runs again for every chunk.
            if (info.Data.Count != 0)
            {

                    (sender as Service1Client).ActionUploadAsync(info.Name, info.Data[0], true, info);
                    // Shows Status, Size and Status/Size*100 as a formatted percentage. For
                    // example, Status 512 and Size 2048 give 25. Both values go through double
                    // arithmetic, so a Size of 0 produces Infinity or NaN instead of an exception.
                    ResultText.Text = info.Status.ToString() + WebContext.DecodeStringA(1598644857) + info.Size.ToString() + WebContext.DecodeStringE(1033692186) + (double.Parse(info.Status.ToString()) / double.Parse(info.Size.ToString()) * 100).ToString(WebContext.DecodeStringD(533876382)) + WebContext.DecodeStringC(799788059);
           }
            else
            {
                // Reached only once the last chunk has completed without error.
                ResultText.Text = WebContext.DecodeStringD(533876383);
                // Any exception while building the history entry is swallowed, so the button below
                // is still re-enabled.
                try
                {
                    currentFileName = info.Name;
                    //生成历史记录
                    TextBlock sp = new TextBlock();

                    sp.FontSize = 12;
                    // The entry displays deptCode while its Tag holds the uploaded file's name, so
                    // each item carries the name without showing it.
                    sp.Text = deptCode;
                    sp.Tag = currentFileName;
                    FileList.Items.Add(sp);
                }
                catch { }

                // The button is restored only on this success path, after the whole file has been
                // sent.
                UploadButton2.IsEnabled = true;

                UploadButton2.Content = WebContext.DecodeStringC(799788058);
            
            }

        }
        #endregion
        #region 上传完成后记录(关联记录) 上传完成后调用，用于记录已上传记录并生成历史记录
        //上传完成后调用，用于记录已上传记录并生成历史记录
        void OnUploadFileRetryCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Same chunk loop as the handler above, but it reports to InfoText, FileListBox and
            // UploadButton.
            if (e.Error != null)
            {
                InfoText.Text = e.Error.Message;
                return;
            }
            // The info object is the one passed as user state when this chunk was sent.
            UploadFileInfo info = e.UserState as UploadFileInfo;

            // Kilobyte count truncated per chunk, as in the handler above.
            info.Status += info.Data[0].Length / 1024;
            info.Data.RemoveAt(0);

            // More chunks remain, so the next one is sent with the same info object.
            if (info.Data.Count != 0)
            {

                (sender as Service1Client).ActionUploadAsync(info.Name, info.Data[0], true, info);
                // Same progress text as above: kilobytes sent, total size and a percentage, here
                // built with other format strings.
                InfoText.Text = info.Status.ToString() + WebContext.DecodeStringE(1033692187) + info.Size.ToString() + WebContext.DecodeStringC(799788056) + (double.Parse(info.Status.ToString()) / double.Parse(info.Size.ToString()) * 100).ToString(WebContext.DecodeStringA(1598644863)) + WebContext.DecodeStringB(946443812);
            }
            else
            {
                // The last chunk is done, so the history entry is added and the button is
                // restored.
                InfoText.Text = WebContext.DecodeStringA(1598644862);
                try
                {
                    currentFileName = info.Name;
                    //生成历史记录
                    TextBlock sp = new TextBlock();

                    sp.FontSize = 12;
                    // Display text is deptCode; the file name travels in Tag.
                    sp.Text = deptCode;
                    sp.Tag = currentFileName;
                    FileListBox.Items.Add(sp);
                }
                catch { }
                // Re-enabled only after the final chunk, never on the error path.
                UploadButton.IsEnabled = true;
                UploadButton.Content = WebContext.DecodeStringB(946443813);
            }
        }
        #endregion
        #region 初始化，调入下拉选择
        //构造函数
        public UploadPage()
        {
        	// Must come first, because every line below reads control fields.
        	InitializeComponent();
            // Four queries start here and finish later. Code that reads their entities has to wait
            // for loading to complete, not assume the data is present after the constructor.
            domainContext.Load(domainContext.GetBmsQuery());
            domainContext.Load(domainContext.GetGyflsQuery());
            domainContext.Load(domainContext.GetGyzyfbsQuery());
            domainContext.Load(domainContext.GetYhsQuery());
            
            // Each text box is passed to its own new FzztClass instance, so no state is shared
            // between the calls.
            new FzztClass().creatMenu(titleTextBox);
            new FzztClass().creatMenu(codeTextBox);
            new FzztClass().creatMenu(nameTextBox);
            new FzztClass().creatMenu(numberTextBox);
            new FzztClass().creatMenu(remarkTextBox);
            // The same call for the second group of input boxes.
            new FzztClass().creatMenu(NameBox);
            new FzztClass().creatMenu(NumberBox);
            new FzztClass().creatMenu(AddressBox);
            new FzztClass().creatMenu(PhoneBox);
            new FzztClass().creatMenu(EmailBox);


            // The same call for the last five text boxes.
            new FzztClass().creatMenu(TypeTextBox);
            new FzztClass().creatMenu(StatusTextBox);
            new FzztClass().creatMenu(OwnerTextBox);
            new FzztClass().creatMenu(DateTextBox);
            new FzztClass().creatMenu(SizeTextBox);
        }
        #endregion
    }
}
