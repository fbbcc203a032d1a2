/*
 * Drives a page that logs users in and out, registers and edits user records, mails a user their
 * stored password, searches users and uploads a profile picture, all against entities loaded into
 * the domain context cz. The constructor starts four loads, and cz's PropertyChanged handlers
 * rebuild the department combo, the role list and the department tree. The tree and role list
 * selections fill textbm1 and textqx, and the last upload fills UploadPath. Registration and
 * saving read those three fields plus profileCaptchaCode, so a selection, and optionally an
 * upload, must come before those clicks. There are two upload paths: whole files in packs through
 * a Service1Client made per click, or several files in 10240-byte chunks through the shared wsc.
 * In both, each completion handler starts the next send.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using WebMail.Web;
using WebGarnetra;
using WebGarnetra.ServiceReference1;
using WebGarnetra.ServiceReference2;
using WebGarnetra.ServiceReference_WebMail;
using UserProfile = WebMail.Web.UserProfile;
namespace WebMail.Views
{
    public partial class UserManagementPage : Page
    {
        /// <summary>
        /// Name stem of the file on the server. It is reset to a timestamp plus a random number
        /// before each upload, then extended with the file's extension.
        /// </summary>
        private string UploadUrl = WebContext.DecodeStringE(1033692167);//上传到服务器的URL
        /// <summary>
        /// Server name of the most recently uploaded file. Register and Save turn it into the Photo
        /// value, CancelButton_Click asks the mail service to delete it, and EditButton_Click
        /// refills it from a stored Photo.
        /// </summary>
        private string UploadPath = WebContext.DecodeStringC(799788071);//文件上传到服务器的文件名
        /// <summary>
        /// Supplies the 0–999999 suffix of each upload name, so two uploads with the same timestamp
        /// text are unlikely to share a name.
        /// </summary>
        Random rd = new Random();//随机数
        /// <summary>
        /// Files picked in RefreshButton_Click, uploaded one after another in list order;
        /// wsc_UploadCompleted compares indexfile with its Count to decide whether to continue.
        /// </summary>
        List<FilesClass> lstFiles = new List<FilesClass>();//上传到WEB服务器的文件对象列表
        /// <summary>
        /// Stream of the file being chunked. UploadFiles opens it, UploadChunk reads it, and
        /// wsc_UploadCompleted closes it when the file ends or a chunk fails.
        /// </summary>
        FileStream fs = null;//文件流
        /// <summary>
        /// Shared client for the chunked path; its UploadCompleted event drives each next chunk.
        /// UploadButton_Click declares a local variable with the same name, so that path does not
        /// use this field.
        /// </summary>
        WebService1SoapClient wsc = new WebService1SoapClient();
        /// <summary>
        /// Client used for deleting an uploaded picture and for sending the password mail; each
        /// handler is removed and re-added before a call, so it stays attached once.
        /// </summary>
        WebMailServiceSoapClient Webmail = new WebMailServiceSoapClient();
        /// <summary>
        /// File currently being chunked, taken from lstFiles by UploadFiles.
        /// </summary>
        private FilesClass SingleFile = null;//当前上传的文件
        /// <summary>
        /// Bytes of the chunk in flight; replaced by a new array on every UploadChunk call.
        /// </summary>
        private byte[] BufferByte = null;//每个数据包的数据数组
        /// <summary>
        /// Only reset to 1 by CancelButton_Click.
        /// </summary>
        private int FILENameIndx = 1;//上传的文件索引号
        /// <summary>
        /// Length of the chunk in flight; 10240 except for the last piece of a file.
        /// </summary>
        private int bufferSize = 0;//每个数据包上传的大小
        /// <summary>
        /// Byte position reached after the last chunk read. When it equals fs.Length, the current
        /// file is complete.
        /// </summary>
        private double Uploadpgbvalue = 0;//当前文件已上传的位置
        /// <summary>
        /// Index into lstFiles of the file being chunked; UploadFiles(0) resets it and each
        /// finished file advances it by one.
        /// </summary>
        private int indexfile = 0;//上传文件的索引号
        /// <summary>
        /// Instance helper for Decrypt and ConvertSQL; Encrypt is called statically on CryptoHelper
        /// elsewhere on this page.
        /// </summary>
        CryptoHelper qm = new CryptoHelper();
        /// <summary>
        /// Generates the 4-character codes and draws them into the captcha image controls.
        /// </summary>
        IndentifyCodeClass INC = new IndentifyCodeClass();
        /// <summary>
        /// Code shown in both CaptchaImage and ExtraImage; LoginButton_Click and SendButton_Click
        /// compare input against it ignoring case.
        /// </summary>
        private string captchaCode = WebContext.DecodeStringE(1033692222);
        /// <summary>
        /// Code shown in AvatarImage; RegisterButton_Click and SaveButton_Click compare RemarkInput
        /// against it ignoring case.
        /// </summary>
        private string profileCaptchaCode = WebContext.DecodeStringC(799788071);
        /// <summary>
        /// Domain context whose loaded Users, UserPermissions, Departments and DailyAccounts
        /// collections every query on this page runs against; SubmitChanges pushes local edits.
        /// </summary>
        private ZxbgDomainContext cz = new ZxbgDomainContext();
        /// <summary>
        /// Department path built in DepartmentTree_SelectedItemChanged, or taken from the user's
        /// record in EditButton_Click; Register and Save refuse an empty value.
        /// </summary>
        private string textbm1 = WebContext.DecodeStringE(1033692222);//当前选择的部门
        /// <summary>
        /// Role name from the FileList selection or from the user's record in EditButton_Click;
        /// Register and Save refuse an empty value.
        /// </summary>
        private string textqx = WebContext.DecodeStringC(799788071);//当前选择的角色
        /// <summary>
        /// Draws a fresh profile code and a fresh shared captcha before anything else. It attaches
        /// both PropertyChanged handlers before the loads start, so every property change cz raises
        /// rebuilds the lists. The four loads are only started here, not awaited. Only the
        /// department load gets a Completed handler, so the tree is built once departments arrive
        /// even if no property change follows.
        /// </summary>
        public UserManagementPage()
        {
            InitializeComponent();
            // Both codes are 4 characters long, and each image is drawn at 150 by 30.
            profileCaptchaCode = INC.CreateIndentifyCode(4);
            INC.CreatImage(profileCaptchaCode, AvatarImage, 150, 30);
            captchaCode = INC.CreateIndentifyCode(4);
            INC.CreatImage(captchaCode, CaptchaImage, 150, 30);
            // The same code is drawn into two images so that the login and password-mail areas
            // check one shared value.
            INC.CreatImage(captchaCode, ExtraImage, 150, 30);
            // Each handler rebuilds its whole list from scratch, so repeated firing only redraws
            // the lists and never duplicates entries.
            cz.PropertyChanged += new PropertyChangedEventHandler(Permissions_PropertyChanged);
            cz.PropertyChanged += new PropertyChangedEventHandler(Users_PropertyChanged);
            this.cz.Load<UserProfile>(this.cz.GetYhsQuery());
            this.cz.Load<UserPermission>(this.cz.GetYhqxesQuery());
            // When this load completes, LoadDataCompleted rebuilds the role list and department
            // tree.
            this.cz.Load<NewsItem>(this.cz.GetBmsQuery()).Completed += new EventHandler(loadOperation_Completed);//运行时候，加载科室数据
            this.cz.Load<Contact>(this.cz.GetRjzcsQuery());
        }
        /// <summary>
        /// Bridges the department load's Completed event to the shared rebuild.
        /// </summary>
        private void loadOperation_Completed(object sender, EventArgs e)
        {
            LoadDataCompleted();
        }
        /// <summary>
        /// Nothing happens on navigation; all loading starts in the constructor.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }
        /// <summary>
        /// Refills SearchCombo with each distinct Department of the loaded users, sorted by the
        /// department's first two characters. Distinct keeps the first occurrence in that order.
        /// For example, departments "AB1", "CD2", "AB1" give two items, "AB1" then "CD2". A null
        /// Department or one shorter than two characters makes Substring throw during enumeration,
        /// after the combo has already been cleared. The catch then leaves the combo empty.
        /// </summary>
        void Users_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                IEnumerable<string> Sfs = from p in this.cz.Users.OrderBy(q => q.Department.Substring(0, 2)) select p.Department;
                this.SearchCombo.Items.Clear();
                foreach (string sf in Sfs.Distinct())
                {
                    TextBlock tb = new TextBlock();
                    tb.FontSize = 12;
                    tb.Text = sf;
                    this.SearchCombo.Items.Add(tb);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rebuilds the role list and tree on every cz property change, until StopListening,
        /// Register or Send detaches it.
        /// </summary>
        void Permissions_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            LoadDataCompleted();
        }
        /// <summary>
        /// Rebuilds FileList with one TextBlock per loaded UserPermission; names are not
        /// deduplicated. It then rebuilds DepartmentTree up to three levels deep from Departments
        /// rows. Each distinct Level1 becomes a root, each distinct non-null Level2 under that
        /// Level1 becomes a child, and each distinct non-null Level3 under that pair becomes a
        /// grandchild. For example, rows (A,B,C), (A,B,null) and (A,D,null) give root A with
        /// children B and D, and C under B. An exception stops the rebuild, leaving the lists as
        /// far as they got.
        /// </summary>
        private void LoadDataCompleted()
        {
            //设置角色列表
            try
            {
                IEnumerable<UserPermission> lstSfs = from p in this.cz.UserPermissions select p;
                this.FileList.Items.Clear();
                foreach (var sf in lstSfs)
                {
                    TextBlock tb = new TextBlock();
                    tb.FontSize = 12;
                    tb.Text = sf.Name;
                    this.FileList.Items.Add(tb);
                }
                //设置部门树控件
                this.DepartmentTree.Items.Clear();
                IEnumerable<string> bms = from p in this.cz.Departments select p.Level1;
                foreach (string bm in bms.Distinct())
                {
                    TreeViewItem tb_Name = new TreeViewItem();
                    tb_Name.Header = bm;
                    // Rows with a null Level2 add no child, so a department with only Level1
                    // becomes a leaf root.
                    IEnumerable<string> bms2 = from p in this.cz.Departments where p.Level1 == bm && p.Level2 != null select p.Level2;
                    foreach (string bm2 in bms2.Distinct())
                    {
                        TreeViewItem tbSubName = new TreeViewItem();
                        tbSubName.Header = bm2;
                        tb_Name.Items.Add(tbSubName);
                        IEnumerable<string> bms3 = from p in this.cz.Departments where p.Level1 == bm && p.Level2 == bm2 && p.Level3 != null select p.Level3;
                        foreach (string bm3 in bms3.Distinct())
                        {
                            TreeViewItem tbSubName2 = new TreeViewItem();
                            tbSubName2.Header = bm3;
                            tbSubName.Items.Add(tbSubName2);
                        }
                    }
                    // The root is attached only after its whole subtree is built.
                    this.DepartmentTree.Items.Add(tb_Name);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clicking the profile code image draws a new code, so any code typed for the old one no
        /// longer matches.
        /// </summary>
        private void AvatarImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                profileCaptchaCode = INC.CreateIndentifyCode(4);
                INC.CreatImage(profileCaptchaCode, AvatarImage, 150, 30);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Redraws both shared images with one new code, keeping them identical for the login and
        /// mail checks.
        /// </summary>
        private void CaptchaImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                captchaCode = INC.CreateIndentifyCode(4);
                INC.CreatImage(captchaCode, CaptchaImage, 150, 30);
                INC.CreatImage(captchaCode, ExtraImage, 150, 30);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same refresh as CaptchaImage_MouseLeftButtonDown, with the images drawn in the other
        /// order.
        /// </summary>
        private void ExtraImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                captchaCode = INC.CreateIndentifyCode(4);
                INC.CreatImage(captchaCode, ExtraImage, 150, 30);
                INC.CreatImage(captchaCode, CaptchaImage, 150, 30);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Login runs in stages, and each stage can stop it. First a counter is stored encrypted in
        /// the DisplayName of the first DailyAccounts contact. Login stops if there is no contact
        /// or the counter is 50 or more; otherwise the counter is incremented, written back and
        /// submitted. Next, login stops when more than 5 users are loaded. Then it checks for empty
        /// fields and the shared captcha. Last, it looks for an active user whose name and
        /// encrypted password match. The counter is submitted before the credentials are checked,
        /// so it rises on every click that gets that far.
        /// </summary>
        private void LoginButton_Click(object sender, RoutedEventArgs e)//登陆
        {
            //验证
            try
            {
                IEnumerable<Contact> rjs = from p in this.cz.DailyAccounts select p;
                if (rjs.Count() == 0)
                {
                    this.ValidationMessageText.Text = WebContext.DecodeStringB(946443924);
                    return;
                }
                if (rjs.Count() > 0)
                {
                    // A DisplayName that does not decrypt to an integer throws here, outside the
                    // inner try, so the outer catch handles it.
                    if (Convert.ToInt32(qm.Decrypt(rjs.First().DisplayName.Trim(), GlobalState.salt, GlobalState.Password)) >= 50)
                    {
                        this.ValidationMessageText.Text = WebContext.DecodeStringA(1598644942);
                        return;
                    }
                    int yxcs = 0;
                    try
                    {
                        yxcs = Convert.ToInt32(qm.Decrypt((from p in this.cz.DailyAccounts select p.DisplayName).First(), GlobalState.salt, GlobalState.Password));
                    }
                    catch
                    {
                        this.ValidationMessageText.Text = WebContext.DecodeStringA(1598644943);
                        return;
                    }
                    // Example: a stored counter that decrypts to "7" is written back as the
                    // encryption of "8".
                    yxcs = yxcs + 1;
                    IEnumerable<Contact> rj1 = from p in this.cz.DailyAccounts select p;
                    rj1.First().DisplayName = CryptoHelper.Encrypt(yxcs.ToString(), GlobalState.salt, GlobalState.Password);
                    this.cz.SubmitChanges();
                }
            }
            catch
            {
                this.ValidationMessageText.Text = WebContext.DecodeStringE(1033692341);
                return;
            }
            //获取用户数据
            try
            {
                IEnumerable<UserProfile> yhs = from p in this.cz.Users select p;
                // Up to 5 loaded users lets login continue; a 6th stops it here.
                // RegisterButton_Click refuses new users once 5 are loaded.
                if (yhs.Count() > 5)
                {
                    this.ValidationMessageText.Text = WebContext.DecodeStringC(799788207);
                    return;
                }
            }
            catch
            {
                return;
            }
            if (this.UsernameInput.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876260), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (this.PasswordInput.Password.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringC(799788204), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                return;
            }
            // ConvertSQL is applied before encryption, as RegisterButton_Click does before
            // storing, so equal inputs produce equal stored text, provided Encrypt returns the
            // same output for the same input.
            string loginName = qm.ConvertSQL(this.UsernameInput.Text.Trim());
            string plainPassword = qm.ConvertSQL(this.PasswordInput.Password.Trim());
            // The comparison ignores case. On a mismatch a new code is drawn in both images, so
            // the next attempt must use the new code.
            if (this.CaptchaInput.Text.Trim() == string.Empty || this.CaptchaInput.Text.Trim().ToUpper() != captchaCode.ToUpper())
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692342), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                captchaCode = INC.CreateIndentifyCode(4);
                INC.CreatImage(captchaCode, CaptchaImage, 150, 30);
                INC.CreatImage(captchaCode, ExtraImage, 150, 30);
                return;
            }
            try
            {
                // Only users with IsActive true can log in, and RegisterButton_Click stores new
                // users with IsActive false. This query is lazy: Count and each First call below
                // re-run the filter, including Encrypt inside the lambda, against the loaded
                // users.
                IEnumerable<UserProfile> yhs3 = this.cz.Users.Where(p => p.UserName.Trim() == loginName && p.Password == CryptoHelper.Encrypt(plainPassword, GlobalState.salt, GlobalState.Password) && p.IsActive == true);
                if (yhs3.Count() == 0)
                {
                    MessageBox.Show(WebContext.DecodeStringC(799788205), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                    this.LoginStatusText.Visibility = Visibility.Collapsed;
                    return;
                }
                // Global state set here is what EditButton_Click, SaveButton_Click and
                // ApplyButton_Click check later.
                GlobalState.IsLogin = true;
                GlobalState.UserName = loginName;
                GlobalState.DisplayName = yhs3.First().FullName.Trim();
                GlobalState.email = yhs3.First().email.Trim();
                GlobalState.DepartmentCode = yhs3.First().Department.Trim();
                // One particular login name gets a fixed rights value from WebContext; everyone
                // else gets the Permission stored on their record.
                if (loginName == WebContext.DecodeStringE(1033692232))
                {
                    GlobalState.UserRights = WebContext.DecodeStringE(1033692343);
                }
                else
                {
                    GlobalState.UserRights = yhs3.First().Permission.Trim();
                }
                this.LoginStatusText.Visibility = Visibility.Visible;
                this.LoginStatusText.Text = WebContext.DecodeStringE(1033692336);
                this.UserInfoText.Text = WebContext.DecodeStringB(946443927) + GlobalState.UserName + WebContext.DecodeStringB(946443926) + GlobalState.UserRights;
            }
            catch (Exception t1)
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692337) + t1.Message, WebContext.DecodeStringB(946443929), MessageBoxButton.OKCancel);
            }
        }
        /// <summary>
        /// Resets only IsLogin, UserName and UserRights; DisplayName, email and DepartmentCode keep
        /// the values from the last login.
        /// </summary>
        private void ExitButton_Click(object sender, RoutedEventArgs e)//退出
        {
            GlobalState.IsLogin = false;
            GlobalState.UserName = WebContext.DecodeStringE(1033692222);
            GlobalState.UserRights = WebContext.DecodeStringE(1033692222);
            MessageBox.Show(WebContext.DecodeStringE(1033692338), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
            this.UserInfoText.Text = WebContext.DecodeStringD(533876392);
        }

        /// <summary>
        /// Stops role-list and tree rebuilds; the combo handler stays attached. A new delegate
        /// works for removal because delegates compare equal by target and method.
        /// </summary>
        private void StopListening_Click(object sender, RoutedEventArgs e)
        {
            cz.PropertyChanged -= new PropertyChangedEventHandler(Permissions_PropertyChanged);
        }

        /// <summary>
        /// bm1 is the selected node's header, bm2 its parent's and bm3 its grandparent's, when
        /// those exist. The ifs build textbm1 from the top of the tree down, according to which of
        /// these are empty. Selecting C under B under A gives bm1=C, bm2=B, bm3=A, so textbm1 = A +
        /// separator + B + separator + C. If no if matches, textbm1 keeps the value assigned first.
        /// If SelectedItem is null, for example after LoadDataCompleted clears the tree, reading
        /// Header throws, and this handler has no catch.
        /// </summary>
        private void DepartmentTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            textbm1 = WebContext.DecodeStringD(533876392);
            string bm2 = WebContext.DecodeStringA(1598644806);
            string bm3 = WebContext.DecodeStringE(1033692222);
            TreeViewItem selectedItem = (TreeViewItem)this.DepartmentTree.SelectedItem;
            string bm1 = selectedItem.Header.ToString();
            if (selectedItem.Parent is TreeViewItem)
            {
                bm2 = ((TreeViewItem)selectedItem.Parent).Header.ToString();
                if (((TreeViewItem)selectedItem.Parent).Parent is TreeViewItem)
                {
                    bm3 = ((TreeViewItem)((TreeViewItem)selectedItem.Parent).Parent).Header.ToString();
                }
            }
            if (bm1 != string.Empty && bm2 == string.Empty)
            {
                textbm1 = bm1;
            }
            if (bm1 != string.Empty && bm2 != string.Empty && bm3 == string.Empty)
            {
                textbm1 = bm2 + WebContext.DecodeStringD(533876267) + bm1;
            }
            if (bm1 != string.Empty && bm2 != string.Empty && bm3 != string.Empty)
            {
                textbm1 = bm3 + WebContext.DecodeStringD(533876267) + bm2 + WebContext.DecodeStringB(946443928) + bm1;
            }
            // Tag keeps a copy of the path next to the field that Register and Save read.
            this.DepartmentTree.Tag = textbm1;
            this.WelcomeText.Text = WebContext.DecodeStringE(1033692339) + textbm1;
        }

        /// <summary>
        /// Stores the chosen role name in textqx. A null selection, such as after FileList is
        /// cleared, makes the Text read throw.
        /// </summary>
        private void FileList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TextBlock tb = (TextBlock)this.FileList.SelectedItem;
            textqx = tb.Text.Trim();
            this.FileList.Tag = textqx;
            this.SelectedFileText.Text = WebContext.DecodeStringC(799788194) + textqx;
        }
        #region 上传图片
        /// <summary>
        /// Uploads one picture through a Service1Client created for this click. The server name is
        /// a timestamp plus a random number plus the original extension. Files of 1025 KB or more
        /// are refused. The data is split into packs of at most 2097152 bytes and sent one at a
        /// time; wsc_ActionUploadCompleted sends the rest. An exception only shows a message in the
        /// catch, so the button stays as set before the failure.
        /// </summary>
        private void UploadButton_Click(object sender, RoutedEventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = WebContext.DecodeStringA(1598644936);
            ofd.Multiselect = false;
            try
            {
                // A first stem is set even when the dialog is cancelled; once a file is chosen it
                // is overwritten below with a second format.
                UploadUrl = DateTime.Now.ToString(WebContext.DecodeStringA(1598644849)) + rd.Next(0, 1000000);
                if (ofd.ShowDialog() == true)
                {
                    this.UploadButton.IsEnabled = false;
                    this.UploadButton.Content = WebContext.DecodeStringC(799788200);
                    FileInfo Sf = ofd.File;
                    UploadFileInfo fileInfo = new UploadFileInfo();
                    UploadUrl = DateTime.Now.ToString(WebContext.DecodeStringE(1033692277)) + rd.Next(0, 1000000);
                    // Appends the text from the last occurrence of a WebContext separator in the
                    // file name onward. A name without that separator makes Substring(-1) throw,
                    // which lands in the catch.
                    UploadUrl = UploadUrl + Sf.Name.Trim().Substring(Sf.Name.Trim().LastIndexOf(WebContext.DecodeStringC(799788060)));
                    fileInfo.Name = UploadUrl;
                    Stream stream = Sf.OpenRead();
                    // Size is whole kilobytes by integer division. A file of 1,049,599 bytes gives
                    // 1024 and passes; 1,049,600 bytes gives 1025 and is refused.
                    fileInfo.Size = (int)(stream.Length / 1024);
                    if (fileInfo.Size > 1024)
                    {
                        MessageBox.Show(WebContext.DecodeStringE(1033692233), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                        stream.Close();
                        this.UploadButton.IsEnabled = true;
                        this.UploadButton.Content = WebContext.DecodeStringC(799788201);
                        return;
                    }
                    fileInfo.Data = new List<byte[]>();
                    // With the size cap, every accepted non-empty file fits in one pack. An empty
                    // file adds no pack at all, so Data[0] below throws and the catch shows its
                    // message.
                    while (stream.Position > -1 && stream.Position < stream.Length)
                    {
                        long totalBytes = stream.Length - stream.Position;
                        int packSize;
                        if (totalBytes < 2097152)//小于2M，一次读完
                        {
                            packSize = (int)totalBytes;
                        }
                        else//大于2M，每包2M
                        {
                            packSize = 2097152;
                        }
                        byte[] pack = new byte[packSize];
                        stream.Read(pack, 0, packSize);
                        fileInfo.Data.Add(pack);
                    }
                    stream.Close();
                    // Binary message encoding over HTTP, with both size limits at int.MaxValue, so
                    // the client accepts messages of any size up to that limit.
                    HttpTransportBindingElement httpbinding = new HttpTransportBindingElement();
                    httpbinding.MaxReceivedMessageSize = int.MaxValue;
                    httpbinding.MaxBufferSize = int.MaxValue;
                    BinaryMessageEncodingBindingElement binary = new BinaryMessageEncodingBindingElement();
                    BindingElement[] soapBinding = new BindingElement[]
                    {
                        binary,
                        httpbinding
                    };
                    CustomBinding soapBinding1 = new CustomBinding(soapBinding);
                    soapBinding1.Name = WebContext.DecodeStringA(1598644850);
                    // The endpoint is resolved relative to the address the application was loaded
                    // from, so it follows the hosting site.
                    Service1Client wsc = new Service1Client(soapBinding1, new EndpointAddress(new Uri(Application.Current.Host.Source, WebContext.DecodeStringB(946443817))));
                    wsc.ActionUploadCompleted += new EventHandler<AsyncCompletedEventArgs>(wsc_ActionUploadCompleted);//异步回调
                    // The first pack is sent with the flag false and later packs with true.
                    // fileInfo rides along as user state so the completion handler can find the
                    // remaining packs.
                    wsc.ActionUploadAsync(fileInfo.Name, fileInfo.Data[0], false, fileInfo);
                }
            }
            catch
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644851), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
            }
        }
        /// <summary>
        /// After each pack completes, adds that pack's size in KB to Status and removes it from
        /// Data. If none remain, it stores the name in UploadPath and previews the image from a
        /// WebContext prefix plus that name. Otherwise it sends the next pack on the same client
        /// and shows progress as Status divided by Size times 100. For example, Status 512 with
        /// Size 1024 shows 50. On error it shows the message, re-enables the button and sends
        /// nothing more.
        /// </summary>
        void wsc_ActionUploadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.ProgressText.Text = e.Error.Message;
                this.UploadButton.IsEnabled = true;
                this.UploadButton.Content = WebContext.DecodeStringE(1033692235);
                return;
            }
            UploadFileInfo fclass = e.UserState as UploadFileInfo;
            fclass.Status = fclass.Status + fclass.Data[0].Length / 1024;
            fclass.Data.RemoveAt(0);
            if (fclass.Data.Count == 0)
            {
                this.ProgressText.Text = WebContext.DecodeStringE(1033692234);
                try
                {
                    // UploadPath is only replaced after the last pack succeeds, so Register and
                    // Save never pick up a partly sent file.
                    this.UploadPath = fclass.Name;
                    Uri uri = new Uri(WebContext.DecodeStringA(1598644857) + this.UploadPath, UriKind.Absolute);
                    BitmapImage bitmapImage = new BitmapImage(uri);
                    this.PreviewImage.Source = bitmapImage;//传入到图片控件上面去
                }
                catch
                {
                }
                this.UploadButton.IsEnabled = true;
                this.UploadButton.Content = WebContext.DecodeStringE(1033692235);
                return;
            }
            // Reuses the client that raised the event, which already has this handler attached.
            Service1Client wsc = sender as Service1Client;
            wsc.ActionUploadAsync(fclass.Name, fclass.Data[0], true, fclass);
            this.ProgressText.Text = fclass.Status + WebContext.DecodeStringC(799788206) + fclass.Size + WebContext.DecodeStringA(1598644937) + (Convert.ToDouble(fclass.Status.ToString()) / Convert.ToDouble(fclass.Size.ToString()) * 100).ToString(WebContext.DecodeStringD(533876382)) + WebContext.DecodeStringB(946443812);
        }
        #endregion
        /// <summary>
        /// Shows the service's result text, or the error message if the delete failed.
        /// </summary>
        public void Webmail_FileDeleteCompleted(object sender, FileDeleteCompletedEventArgs e)
        {
            MessageBox.Show(e.Error != null ? e.Error.Message : e.Result, WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
        }
        /// <summary>
        /// Removing the handler before adding it keeps exactly one subscription however often this
        /// is clicked. UploadPath is sent for deletion before it is reset, so the request names the
        /// last uploaded file. The delete is asynchronous, and an exception thrown while starting
        /// it is ignored. Resets the preview, size text, lstFiles and counters; an open fs and a
        /// chunk already in flight are not touched. With lstFiles cleared, wsc_UploadCompleted
        /// starts no further file.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)//删除图象
        {
            try
            {
                Webmail.FileDeleteCompleted -= new EventHandler<FileDeleteCompletedEventArgs>(Webmail_FileDeleteCompleted);
                Webmail.FileDeleteCompleted += new EventHandler<FileDeleteCompletedEventArgs>(Webmail_FileDeleteCompleted);
                Webmail.FileDeleteAsync(UploadPath);
            }
            catch { }
            UploadPath = WebContext.DecodeStringB(946443804);
            Uri uri = new Uri(WebContext.DecodeStringB(946443922), UriKind.Absolute);
            BitmapImage bitmapImage = new BitmapImage(uri);
            this.PreviewImage.Source = bitmapImage;//传入到图片控件上面去
            this.FileSizeText.Text = WebContext.DecodeStringE(1033692222);
            lstFiles.Clear();
            FILENameIndx = 1;
            this.UploadProgressBar.Value = 0;
        }
        /// <summary>
        /// Replaces lstFiles with the chosen files and starts the chunked upload at index 0 under a
        /// fresh name stem; cancelling the dialog changes nothing.
        /// </summary>
        private void RefreshButton_Click(object sender, RoutedEventArgs e)//添加文件
        {
            OpenFileDialog ofd = new OpenFileDialog() { Multiselect = true };
            if (ofd.ShowDialog() != true) return;
            lstFiles = ofd.Files.Select(f => new FilesClass() { PropFileName = f }).ToList();
            UploadUrl = DateTime.Now.ToString(WebContext.DecodeStringE(1033692277)) + rd.Next(0, 1000000);
            UploadFiles(0);// 开始从第0个文件开始上传
        }

        /// <summary>
        /// Opens the file at Fileindex and sends its first chunk. The handler is added on every
        /// call and removed in wsc_UploadCompleted when a file ends or fails, which leaves one
        /// subscription while a file uploads. The add comes before the empty or out-of-range check,
        /// so an early return leaves it attached. The progress bar's maximum is the file length in
        /// bytes, matching Uploadpgbvalue.
        /// </summary>
        void UploadFiles(int Fileindex)
        {
            wsc.UploadCompleted += new EventHandler<UploadCompletedEventArgs>(wsc_UploadCompleted);
            if (Fileindex == 0)
            {
                indexfile = 0;
            }
            if (lstFiles.Count <= 0 || lstFiles.Count <= Fileindex)// 没有要上传的文件，或索引超出，停止上传
            {
                return;
            }
            SingleFile = lstFiles[Fileindex];
            fs = SingleFile.PropFileName.OpenRead();
            this.UploadProgressBar.Maximum = fs.Length;
            UploadChunk(WebContext.DecodeStringE(1033692167));
        }

        /// <summary>
        /// Reads the next chunk from fs and sends it with its start offset, computed as the
        /// position after the read minus the chunk length. A chunk is 10240 bytes while more than
        /// 10240 remain, otherwise the rest. For a 25,000-byte file the offsets are 0, 10240 and
        /// 20480, with lengths 10240, 10240 and 4520. After the last chunk Uploadpgbvalue is 25000,
        /// which equals fs.Length and ends the file. An empty file sends one empty chunk at offset
        /// 0 and ends at once.
        /// </summary>
        private void UploadChunk(string url)
        {
            if (fs.Length - Uploadpgbvalue > 10240)// 剩余的数据超过10k，按10k一包上传
            {
                bufferSize = 10240;
                BufferByte = new byte[bufferSize];
                fs.Read(BufferByte, 0, bufferSize);
                Uploadpgbvalue = fs.Position;
                // Path.GetExtension includes the dot, or returns empty for a name without one, so
                // every chunk of a file goes to the same server name.
                url = UploadUrl + Path.GetExtension(SingleFile.PropFileName.Name.Trim());
                wsc.UploadAsync(url, fs.Position - bufferSize, BufferByte);
                UploadPath = url;
            }
            else// 剩余的数据不足10k，按实际大小上传
            {
                // Exactly 10240 remaining bytes also take this branch, because the test above is
                // strictly greater.
                bufferSize = (int)(fs.Length - fs.Position);
                BufferByte = new byte[bufferSize];
                fs.Read(BufferByte, 0, bufferSize);
                Uploadpgbvalue = fs.Length;
                url = UploadUrl + Path.GetExtension(SingleFile.PropFileName.Name.Trim());
                wsc.UploadAsync(url, fs.Position - bufferSize, BufferByte);
                UploadPath = url;
            }
        }
        /// <summary>
        /// A failed chunk, whether an error or a false result, shows a message, detaches, closes fs
        /// and starts nothing further; Uploadpgbvalue, bufferSize and indexfile are left as they
        /// were. Otherwise the progress bar moves to the bytes sent. At the end of a file it
        /// previews the image, resets the counters and starts the next file under a new stem.
        /// Before the end it sends the next chunk.
        /// </summary>
        void wsc_UploadCompleted(object sender, UploadCompletedEventArgs e)
        {
            if (e.Error != null || e.Result == false)
            {
                ShowErrorMessage(WebContext.DecodeStringE(1033692340));
                wsc.UploadCompleted -= new EventHandler<UploadCompletedEventArgs>(wsc_UploadCompleted);
                fs.Close();
                return;
            }
            this.UploadProgressBar.Value = Uploadpgbvalue;
            // The file is complete only on exact equality, which happens because the last chunk
            // sets Uploadpgbvalue to fs.Length.
            if (Uploadpgbvalue == fs.Length)//文件传输完成
            {
                wsc.UploadCompleted -= new EventHandler<UploadCompletedEventArgs>(wsc_UploadCompleted);
                fs.Close();
                fs.Close();
                fs.Dispose();
                this.FileSizeText.Text = WebContext.DecodeStringB(946443925);
                try
                {
                    Uri uri = new Uri(WebContext.DecodeStringA(1598644857) + UploadPath, UriKind.Absolute);
                    BitmapImage bitmapImage = new BitmapImage(uri);
                    this.PreviewImage.Source = bitmapImage;//传入到图片控件上面去
                }
                catch
                {
                }
                // When no files remain, the run stops and UploadPath keeps the last file's name,
                // which Register and Save then use for the photo.
                indexfile = indexfile + 1;
                bufferSize = 0;
                Uploadpgbvalue = 0;
                if (lstFiles.Count > indexfile)
                {
                    // Each further file gets its own stem, so files do not overwrite each other on
                    // the server.
                    UploadUrl = DateTime.Now.ToString(WebContext.DecodeStringE(1033692277)) + rd.Next(0, 1000000);
                    UploadFiles(indexfile);
                }
            }
            else
            {
                UploadChunk(WebContext.DecodeStringE(1033692167));
            }
        }

        /// <summary>
        /// Both PropertyChanged handlers are detached first and stay detached on every return path,
        /// so the lists are no longer rebuilt after this click. Refuses when 5 or more users are
        /// loaded, or when any field is empty, the passwords differ, RemarkInput does not match the
        /// profile code, no department or role is set, or the role is one particular WebContext
        /// value. Then it refuses a user name already loaded. Otherwise it adds an inactive user
        /// with the encrypted password and the photo, and submits.
        /// </summary>
        private void RegisterButton_Click(object sender, RoutedEventArgs e)
        {
            cz.PropertyChanged -= new PropertyChangedEventHandler(Permissions_PropertyChanged);
            cz.PropertyChanged -= new PropertyChangedEventHandler(Users_PropertyChanged);
            try
            {
                IEnumerable<UserProfile> yhs = from p in this.cz.Users select p;
                if (yhs.Count() >= 5)
                {
                    this.FileNameText.Text = WebContext.DecodeStringD(533876266);
                    return;
                }
            }
            catch
            {
                return;
            }
            if (this.NewUsernameInput.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876260), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            // ConvertSQL is applied to the name before the duplicate check and before storing, so
            // LoginButton_Click, which converts the same way, compares like with like.
            string textzhanghao = qm.ConvertSQL(this.NewUsernameInput.Text.Trim());
            if (this.NewPasswordInput.Password.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692348), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                return;
            }
            if (this.ConfirmPasswordInput.Password.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876265), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (this.RealNameInput.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringC(799788195), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                return;
            }
            string realName = this.RealNameInput.Text.Trim();
            if (this.PhoneInput.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringC(799788192), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                return;
            }
            string phone = this.PhoneInput.Text.Trim();
            if (this.EmailInput.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringC(799788193), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                return;
            }
            string email = this.EmailInput.Text.Trim();
            if (this.RemarkInput.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringB(946443931), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                return;
            }
            if (this.NewPasswordInput.Password.Trim() != this.ConfirmPasswordInput.Password.Trim())
            {
                MessageBox.Show(WebContext.DecodeStringC(799788198), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                return;
            }
            // Stored form of the password: ConvertSQL first, then Encrypt with the global salt and
            // password. LoginButton_Click rebuilds the same form to compare.
            string textpass = CryptoHelper.Encrypt(qm.ConvertSQL(this.NewPasswordInput.Password.Trim()), GlobalState.salt, GlobalState.Password);
            if (this.RemarkInput.Text.Trim().ToUpper() != profileCaptchaCode.ToUpper())
            {
                MessageBox.Show(WebContext.DecodeStringD(533876264), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (textbm1 == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringC(799788199), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                return;
            }
            if (textqx == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644940), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            if (textqx == WebContext.DecodeStringB(946443789))
            {
                MessageBox.Show(WebContext.DecodeStringB(946443930), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                return;
            }
            try
            {
                string photo;
                // Without an upload the photo is a fixed WebContext value; otherwise it is a
                // WebContext prefix plus the uploaded file's server name.
                if (this.UploadPath == string.Empty)
                {
                    photo = WebContext.DecodeStringC(799788071);
                }
                else
                {
                    photo = WebContext.DecodeStringD(533876271) + this.UploadPath;
                }
                // The duplicate check is an exact match against the users loaded into cz.Users.
                IEnumerable<UserProfile> yh1 = this.cz.Users.Where(p => p.UserName == textzhanghao);
                if (yh1.Count() > 0)
                {
                    MessageBox.Show(WebContext.DecodeStringE(1033692349) + textzhanghao + WebContext.DecodeStringB(946443933), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                    return;
                }
                UserProfile yh2 = new UserProfile();
                yh2.UserName = textzhanghao;
                yh2.Department = textbm1;
                yh2.email = email;
                yh2.Password = textpass;
                yh2.Permission = textqx;
                // New accounts start inactive, and LoginButton_Click only accepts active ones.
                yh2.IsActive = false;
                yh2.MobileNumber = phone;
                yh2.FullName = realName;
                yh2.Photo = photo;
                this.cz.Users.Add(yh2);
                this.cz.SubmitChanges();
                MessageBox.Show(WebContext.DecodeStringC(799788196) + textzhanghao + WebContext.DecodeStringD(533876270), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
            }
            catch (Exception t1)
            {
                MessageBox.Show(WebContext.DecodeStringB(946443790) + t1.Message, WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Requires a login, otherwise it switches to the first tab. Fills the form from the
        /// logged-in user's record, decrypting the password into both boxes so that Save
        /// re-encrypts the same value if it is left alone. A missing record makes First throw, and
        /// the error is shown. Sets textbm1 and textqx from the record, so Save keeps them unless
        /// the tree or role list is changed afterwards.
        /// </summary>
        private void EditButton_Click(object sender, RoutedEventArgs e)
        {
            if (GlobalState.IsLogin == false)
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692350), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                this.MainTabControl.SelectedIndex = 0;
                return;
            }
            try
            {
                IEnumerable<UserProfile> yh1 = this.cz.Users.Where(p => p.UserName == GlobalState.UserName);
                this.NewUsernameInput.Text = yh1.First().UserName;
                this.NewPasswordInput.Password = qm.Decrypt(yh1.First().Password, GlobalState.salt, GlobalState.Password);
                this.ConfirmPasswordInput.Password = this.NewPasswordInput.Password;
                this.RealNameInput.Text = yh1.First().FullName;
                this.PhoneInput.Text = yh1.First().MobileNumber;
                this.EmailInput.Text = yh1.First().email;
                this.WelcomeText.Text = WebContext.DecodeStringA(1598644941) + yh1.First().Department;
                this.SelectedFileText.Text = WebContext.DecodeStringB(946443932) + yh1.First().Permission;
                try
                {
                    // A Photo that is not an absolute URI throws here, before UploadPath is
                    // touched, so UploadPath keeps its previous value.
                    Uri uri = new Uri(yh1.First().Photo, UriKind.Absolute);
                    BitmapImage bitmapImage = new BitmapImage(uri);
                    this.PreviewImage.Source = bitmapImage;
                    // Replaces one WebContext text in the stored Photo with another to recover the
                    // server file name.
                    this.UploadPath = yh1.First().Photo.Replace(WebContext.DecodeStringE(1033692187), WebContext.DecodeStringE(1033692222));
                }
                catch
                {
                }
                textbm1 = yh1.First().Department;
                textqx = yh1.First().Permission;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Writes the form back to the logged-in user's record, running the same checks as
        /// registration. The name must equal the logged-in one exactly, before trimming. One role
        /// value is only allowed for one user name. Another user name forces a fixed role and
        /// IsActive true; every other record is saved with IsActive false, which the login query
        /// rejects. A missing record makes First throw, and the error is shown.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)//确定修改
        {
            bool isActive = false;
            if (GlobalState.IsLogin == false)
            {
                MessageBox.Show(WebContext.DecodeStringB(946443935), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                this.MainTabControl.SelectedIndex = 0;
                return;
            }
            if (this.NewUsernameInput.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876260), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (this.NewUsernameInput.Text != GlobalState.UserName)
            {
                MessageBox.Show(WebContext.DecodeStringC(799788197), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                return;
            }
            string textzhanghao = qm.ConvertSQL(this.NewUsernameInput.Text.Trim());
            if (this.NewPasswordInput.Password.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876269), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (this.ConfirmPasswordInput.Password.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringC(799788218), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                return;
            }
            if (this.RealNameInput.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644930), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            string realName = this.RealNameInput.Text.Trim();
            if (this.PhoneInput.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644931), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            string phone = this.PhoneInput.Text.Trim();
            if (this.EmailInput.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644928), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            string email = this.EmailInput.Text.Trim();
            if (this.RemarkInput.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644929), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            if (this.NewPasswordInput.Password.Trim() != this.ConfirmPasswordInput.Password.Trim())
            {
                MessageBox.Show(WebContext.DecodeStringD(533876268), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            string textpass = CryptoHelper.Encrypt(qm.ConvertSQL(this.NewPasswordInput.Password.Trim()), GlobalState.salt, GlobalState.Password);
            if (this.RemarkInput.Text.Trim().ToUpper() != profileCaptchaCode.ToUpper())
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692342), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                return;
            }
            if (textbm1 == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876275), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (textqx == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringC(799788219), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                return;
            }
            // The restricted role passes only when the logged-in name equals one particular
            // WebContext value.
            if (textqx == WebContext.DecodeStringA(1598644934) && GlobalState.UserName != WebContext.DecodeStringC(799788203))
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692351), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                return;
            }
            if (GlobalState.UserName == WebContext.DecodeStringB(946443923))
            {
                textqx = WebContext.DecodeStringD(533876354);
                isActive = true;
            }
            try
            {
                string photo;
                if (this.UploadPath == string.Empty)
                {
                    photo = WebContext.DecodeStringA(1598644806);
                }
                else
                {
                    // Builds the photo with a different WebContext prefix from the one
                    // RegisterButton_Click uses.
                    photo = WebContext.DecodeStringC(799788206) + this.UploadPath;
                }
                IEnumerable<UserProfile> yhs1 = this.cz.Users.Where(p => p.UserName == textzhanghao);
                yhs1.First().Department = textbm1;
                yhs1.First().email = email;
                yhs1.First().Password = textpass;
                yhs1.First().Permission = textqx;
                yhs1.First().IsActive = isActive;
                yhs1.First().MobileNumber = phone;
                yhs1.First().FullName = realName;
                yhs1.First().Photo = photo;
                this.cz.SubmitChanges();
                // Except for one user name, a successful save also clears the login state.
                if (GlobalState.UserName != WebContext.DecodeStringA(1598644793))
                {
                    MessageBox.Show(WebContext.DecodeStringA(1598644935) + textzhanghao + WebContext.DecodeStringC(799788216), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                    GlobalState.IsLogin = false;
                    GlobalState.UserName = WebContext.DecodeStringA(1598644806);
                    GlobalState.UserRights = WebContext.DecodeStringA(1598644806);
                }
                else
                {
                    MessageBox.Show(WebContext.DecodeStringD(533876274), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                }
            }
            catch (Exception t1)
            {
                MessageBox.Show(WebContext.DecodeStringB(946443790) + t1.Message, WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Success needs both no error and a true result; either way the button is re-enabled, with
        /// different content.
        /// </summary>
        private void Webmail_SendCompleted(object sender, SendCompletedEventArgs e)
        {
            if (e.Error == null && e.Result)
            {
                MessageBox.Show(WebContext.DecodeStringB(946443793), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                this.SendButton.IsEnabled = true;
                this.SendButton.Content = WebContext.DecodeStringD(533876273);
            }
            else
            {
                MessageBox.Show(WebContext.DecodeStringD(533876272), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                this.SendButton.IsEnabled = true;
                this.SendButton.Content = WebContext.DecodeStringA(1598644932);
            }
        }

        /// <summary>
        /// Both PropertyChanged handlers are detached first. Requires a user name and the shared
        /// captcha, which is not redrawn on a mismatch here. Looks up the user among those loaded,
        /// decrypts the stored password and mails the name and password to the record's email
        /// address through the mail service. The SMTP settings come from WebContext. The button is
        /// disabled before sending, and only Webmail_SendCompleted re-enables it. An exception
        /// thrown after that point is ignored and leaves the button disabled.
        /// </summary>
        private void SendButton_Click(object sender, RoutedEventArgs e)//发送密码邮件
        {
            cz.PropertyChanged -= new PropertyChangedEventHandler(Permissions_PropertyChanged);
            cz.PropertyChanged -= new PropertyChangedEventHandler(Users_PropertyChanged);
            if (this.ExtraInput1.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692344), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                return;
            }
            if (this.ExtraInput2.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876279), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (this.ExtraInput2.Text.Trim().ToUpper() != captchaCode.Trim().ToUpper())
            {
                MessageBox.Show(WebContext.DecodeStringB(946443934), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                return;
            }
            string textzhanghao = qm.ConvertSQL(this.ExtraInput1.Text.Trim());
            try
            {
                IEnumerable<UserProfile> yhs = this.cz.Users.Where(p => p.UserName == textzhanghao);
                if (yhs.Count() == 0)
                {
                    MessageBox.Show(WebContext.DecodeStringD(533876278), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                    return;
                }
                this.SendButton.IsEnabled = false;
                this.SendButton.Content = WebContext.DecodeStringA(1598644933);
                Webmail.SendCompleted -= new EventHandler<SendCompletedEventArgs>(Webmail_SendCompleted);
                Webmail.SendCompleted += new EventHandler<SendCompletedEventArgs>(Webmail_SendCompleted);
                string password = qm.Decrypt(yhs.First().Password, GlobalState.salt, GlobalState.Password);
                string from = WebContext.DecodeStringB(946443799);
                string to = yhs.First().email;
                string smtpServer = WebContext.DecodeStringE(1033692345);
                string smtpUserName = WebContext.DecodeStringB(946443905);
                string smtpPassword = WebContext.DecodeStringA(1598644954);
                string subject = WebContext.DecodeStringC(799788217);
                string body = WebContext.DecodeStringA(1598644955) + textzhanghao + WebContext.DecodeStringA(1598644952) + password + WebContext.DecodeStringD(533876277);
                Webmail.SendAsync(from, to, subject, body, smtpServer, smtpUserName, smtpPassword);
            }
            catch
            {
            }
        }
        #region 搜索用户事件
        /// <summary>
        /// Requires a login. name comes from SearchInput and code from the SearchCombo selection,
        /// each keeping its WebContext default when left unset. FilterAllRadio needs both and
        /// matches users whose FullName contains name AND whose Department contains code.
        /// FilterActiveRadio uses OR when both are non-empty, otherwise whichever one is set. Both
        /// modes keep only active users. For example, name "Li" and code "AB1" match "Li Wei" in
        /// "AB1" in both modes, but "Li Na" in "CD2" only in the second. With neither radio
        /// checked, result2 stays null and the grid is emptied.
        /// </summary>
        private void ApplyButton_Click(object sender, RoutedEventArgs e)//人员查询
        {
            try
            {
                if (GlobalState.IsLogin == false)
                {
                    MessageBox.Show(WebContext.DecodeStringC(799788222), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                    this.MainTabControl.SelectedIndex = 0;
                    return;
                }
                IEnumerable<UserProfile> result2 = null;
                string name = WebContext.DecodeStringE(1033692222);
                string code = WebContext.DecodeStringB(946443804);
                if (this.SearchInput.Text.Trim() != string.Empty)
                {
                    name = this.SearchInput.Text.Trim();
                }
                if (this.SearchCombo.SelectedIndex >= 0)
                {
                    TextBlock tb = (TextBlock)this.SearchCombo.SelectedItem;
                    code = tb.Text.Trim();
                }
                if (this.FilterAllRadio.IsChecked.Value)
                {
                    if (this.SearchInput.Text.Trim() == string.Empty)
                    {
                        MessageBox.Show(WebContext.DecodeStringD(533876276), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                        return;
                    }
                    if (this.SearchCombo.SelectedIndex < 0)
                    {
                        MessageBox.Show(WebContext.DecodeStringA(1598644953), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                        return;
                    }
                    // These queries are lazy and run when the grid enumerates its ItemsSource,
                    // against the users loaded at that time.
                    result2 = this.cz.Users.Where(p => p.FullName.Contains(name) && p.Department.Contains(code) && p.IsActive == true).Distinct();
                }
                else if (this.FilterActiveRadio.IsChecked.Value)
                {
                    if (name != string.Empty && code != string.Empty)
                    {
                        result2 = this.cz.Users.Where(p => (p.FullName.Contains(name) || p.Department.Contains(code)) && p.IsActive == true).Distinct();
                    }
                    else if (name != string.Empty)
                    {
                        result2 = this.cz.Users.Where(p => p.FullName.Contains(name) && p.IsActive == true).Distinct();
                    }
                    else if (code != string.Empty)
                    {
                        result2 = this.cz.Users.Where(p => p.Department.Contains(code) && p.IsActive == true).Distinct();
                    }
                    else
                    {
                        MessageBox.Show(WebContext.DecodeStringB(946443904), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                        return;
                    }
                }
                this.RecordGrid.ItemsSource = result2;
                this.RecordGrid.SelectedIndex = 0;
            }
            catch
            {
            }
        }
        #endregion 搜索用户事件

        /// <summary>
        /// Rewrites the user line from the current global name and rights, using a different
        /// WebContext framing from the one LoginButton_Click uses.
        /// </summary>
        private void UserInfoText_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.UserInfoText.Text = WebContext.DecodeStringA(1598644958) + GlobalState.UserName + WebContext.DecodeStringA(1598644959) + GlobalState.UserRights;
        }

        /// <summary>
        /// Rebuilds SearchCombo after a manual reload, with the same two-character ordering as
        /// Users_PropertyChanged. This handler has no catch, so a short or null Department throws
        /// here. Then it updates the summary text.
        /// </summary>
        private void loadUsers_Completed(object sender, EventArgs e)
        {
            IEnumerable<string> Sfs = from p in this.cz.Users.OrderBy(q => q.Department.Substring(0, 2)) select p.Department;
            this.SearchCombo.Items.Clear();
            foreach (string sf in Sfs.Distinct())
            {
                TextBlock tb = new TextBlock();
                tb.FontSize = 12;
                tb.Text = sf;
                this.SearchCombo.Items.Add(tb);
            }
            this.ListSummaryText.Text = WebContext.DecodeStringC(799788223);
        }

        /// <summary>
        /// Empties the local user collection, shows a status text and reloads users;
        /// loadUsers_Completed refills the combo when the load finishes. An exception while
        /// starting the reload is ignored.
        /// </summary>
        private void MailImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                this.cz.Users.Clear();
                this.ListSummaryText.Text = WebContext.DecodeStringD(533876283);
                this.cz.Load<UserProfile>(this.cz.GetYhsQuery()).Completed += new EventHandler(loadUsers_Completed);//重新加载用户数据
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the message with no caption and returns the button the user chose.
        /// </summary>
        internal static MessageBoxResult ShowErrorMessage(string message)
        {
            return MessageBox.Show(message);
        }
    }
}
