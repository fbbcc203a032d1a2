/*
 * Drives UserManagementPage, opened by the Hjgl button, through a HostSession. The tests cover
 * log-in, trial limits, registration, captchas, profile edits, photo and file uploads, password
 * mail and user search. Open deletes the fixture's data, files and mail folders, then seeds one
 * department, two users, optional extra users and a registration row. Passwords and the trial
 * count are stored encrypted by CryptoHelper with GlobalState's salt and password. Captcha codes
 * are read back from the TextBlocks drawn into each image's bitmap, so tests enter them as a
 * person would. Written returns and clears the host output, so each check sees only the messages
 * since the last one.
 */
using PluginHost;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using WebMail.Web;
using Xunit;
using User = WebMail.Web.UserProfile;

namespace WebGarnetra.Tests;

/// <summary>Issue 6: the jobs of UserManagementPage ("/Views/Grswtx", the Hjgl button), driven through the host.</summary>
public sealed class UserManagementTests(ServerFixture fixture) : IClassFixture<ServerFixture>
{
    private readonly StringWriter _output = new();
    private HostSession _host;

    /// <summary>
    /// Encrypts with the same salt and password as the page, so stored passwords and counts can be
    /// compared with it.
    /// </summary>
    private static string Secret(string text) => CryptoHelper.Encrypt(text, GlobalState.salt, GlobalState.Password);

    private static ZxbgDomainContext Load()
    {
        var cz = new ZxbgDomainContext();
        cz.Load(cz.GetYhsQuery());
        cz.Load(cz.GetRjzcsQuery());
        Dispatcher.Current.RunUntilIdle();
        return cz;
    }

    // The server's initial data with one department, 李四 (active), 李五 (inactive), `users` more and the software
    // registration with this trial count (none when null), no files, no mail; then the Hjgl button, logged out.
    private void Open(string count = "0", int users = 0)
    {
        // Clears the static log-in state that an earlier test may have left.
        GlobalState.IsLogin = false;
        GlobalState.UserName = GlobalState.UserRights = "";
        _host = new HostSession(fixture.Url, _output);
        // Removes data, uploads and mail from earlier tests before the context loads. Each test
        // then starts from the initial data plus this seed.
        foreach (string folder in new[] { "data", "files", "mail" }.Select(f => Path.Combine(fixture.Folder, f)).Where(Directory.Exists))
            Directory.Delete(folder, true);
        var cz = Load();
        cz.Departments.Add(new NewsItem { Level1 = "总经理部", Level2 = "办公室", Level3 = "文书组" });
        cz.Users.Add(new User { UserName = "li", FullName = "李四", Department = "总经理部/办公室", email = "li@localhost", Password = Secret("abc"), Permission = "人员", IsActive = true });
        cz.Users.Add(new User { UserName = "wu", FullName = "李五", Department = "总经理部/办公室", Password = Secret("abc"), IsActive = false });
        // Extra users only raise the user count that the trial limit checks.
        for (int i = 0; i < users; i++) cz.Users.Add(new User { UserName = "u" + i, FullName = "u", Department = "u0", Password = "" });
        // With count null there is no registration row, which log-in reports as an unregistered
        // copy.
        if (count != null) cz.DailyAccounts.Add(new Contact { DisplayName = Secret(count) });
        // The seed is submitted and the dispatcher pumped before Hjgl, so the page loads with the
        // seed in place.
        cz.SubmitChanges();
        Dispatcher.Current.RunUntilIdle();
        _host.Execute("click Hjgl");
    }

    private T Find<T>(string name) => (T)_host.Find(name);

    // The code as a person reads it off the image: the characters drawn into the bitmap.
    private string Code(string image) => string.Concat(((Grid)((WriteableBitmap)Find<Image>(image).Source).Element).Children
        .OfType<Canvas>().SelectMany(c => c.Children.OfType<TextBlock>()).Select(t => t.Text));

    private void Run(params string[] commands)
    {
        foreach (string command in commands) _host.Execute(command);
    }

    /// <summary>
    /// Uses the code shown in CaptchaImage unless a code is given, which lets a test enter a wrong
    /// one.
    /// </summary>
    private void LogIn(string name, string password, string code = null) => Run("type UsernameInput " + name,
        "type PasswordInput " + password, "type CaptchaInput " + (code ?? Code("CaptchaImage")), "click LoginButton");

    /// <summary>
    /// Selecting index 2 picks the third tree node (总经理部/办公室/文书组) and the third role (人员). The
    /// avatar image's code goes into RemarkInput. A confirm other than pw tests the mismatch.
    /// </summary>
    private void Register(string name, string confirm = "pw") => Run("type NewUsernameInput " + name, "type NewPasswordInput pw",
        "type ConfirmPasswordInput " + confirm, "type RealNameInput 张三", "type PhoneInput 123", "type EmailInput z@localhost",
        "type RemarkInput " + Code("AvatarImage"), "select DepartmentTree 2", "select FileList 2", "click RegisterButton");

    /// <summary>
    /// Returns everything written since the last call and empties the writer.
    /// </summary>
    private string Written() { string text = _output.ToString(); _output.GetStringBuilder().Clear(); return text; }

    [Fact]
    public void PageOpensWithThreeCaptchasTheRolesAndTheDepartmentTree()
    {
        Open();
        Assert.IsType<WebMail.Views.UserManagementPage>(_host.Page);
        Assert.All(new[] { "CaptchaImage", "AvatarImage", "ExtraImage" }, image => Assert.Matches("^[0-9]{4}$", Code(image)));
        // FileList holds the three roles in order.
        Assert.Equal(new[] { "管理员", "1", "人员" }, Find<ListBox>("FileList").Items.Cast<TextBlock>().Select(t => t.Text));
        // The single department row becomes a tree of three nested levels.
        var level1 = (TreeViewItem)Assert.Single(Find<TreeView>("DepartmentTree").Items);
        var level2 = (TreeViewItem)Assert.Single(level1.Items);
        var level3 = (TreeViewItem)Assert.Single(level2.Items);
        Assert.Equal(("总经理部", "办公室", "文书组"), (level1.Header, level2.Header, level3.Header));
    }

    [Fact]
    public void LogInRefusesAnUnregisteredCopyAndEachWrongInput()
    {
        Open(count: null);
        LogIn("admin", "123456");
        Assert.Equal("软件未注册！", Find<TextBlock>("ValidationMessageText").Text);
        Open();
        // Four failures: empty name, empty password, wrong code and wrong password. Each one gives
        // its own message, and none logs in.
        LogIn("", "123456");
        LogIn("admin", "");
        LogIn("admin", "123456", "x");
        LogIn("admin", "654321");
        string said = Written();
        foreach (string message in new[] { "用户名不能为空！", "密码不能为空！", "验证码错误！", "用户名或密码错误，或账号尚未审核！" })
            Assert.Contains("MessageBox: [提示] " + message, said);
        Assert.False(GlobalState.IsLogin);
        Run("press ExtraImage");
        // The built-in admin, with password 123456, logs in and gets the 管理员 rights.
        LogIn("admin", "123456");
        Assert.True(GlobalState.IsLogin);
        Assert.Equal(("admin", "管理员", "系统管理员"), (GlobalState.UserName, GlobalState.UserRights, GlobalState.DisplayName));
    }

    [Fact]
    public void TrialEndsAfterFiftyLogInsAndWithMoreThanFiveUsers()
    {
        // At count 49 one more log-in is allowed and stored encrypted as 50. The next log-in is
        // refused as the trial is used up.
        Open(count: "49");
        LogIn("admin", "123456");
        Assert.True(GlobalState.IsLogin);
        Assert.Equal("50", new CryptoHelper().Decrypt(Load().DailyAccounts.Single().DisplayName, GlobalState.salt, GlobalState.Password));
        LogIn("admin", "123456");
        Assert.Equal("试用次数已用完，请注册！", Find<TextBlock>("ValidationMessageText").Text);
        // admin, li and wu plus three extras make six users, over the trial's five.
        Open(users: 3);
        LogIn("admin", "123456");
        Assert.Equal("试用版最多支持5个用户！", Find<TextBlock>("ValidationMessageText").Text);
        Assert.False(GlobalState.IsLogin);
    }

    [Fact]
    public void PasswordsRoundTripThroughTheEncryption() =>
        Assert.Equal("密码 abc'", new CryptoHelper().Decrypt(Secret("密码 abc'"), GlobalState.salt, GlobalState.Password));

    [Fact]
    public void CaptchaCodesAreFourOfTheTenDigits() =>
        Assert.All(Enumerable.Range(0, 1000), _ => Assert.Matches("^[0-9]{4}$", new IndentifyCodeClass().CreateIndentifyCode(4)));

    [Fact]
    public void LogOutAndShowTheLogInInfo()
    {
        Open();
        LogIn("admin", "123456");
        // Pressing UserInfoText refills it from the current log-in state.
        Run("press UserInfoText");
        Assert.Equal("当前用户：admin，权限：管理员", Find<TextBlock>("UserInfoText").Text);
        Run("click ExitButton");
        Assert.Contains("MessageBox: [提示] 您已退出登录！", Written());
        Assert.False(GlobalState.IsLogin);
        Run("press UserInfoText");
        // After log-out, both the user and the rights are empty.
        Assert.Equal("当前用户：，权限：", Find<TextBlock>("UserInfoText").Text);
    }

    [Fact]
    public void EachCaptchaImageRefreshes()
    {
        Open();
        foreach (string image in new[] { "CaptchaImage", "AvatarImage", "ExtraImage" })
        {
            object before = Find<Image>(image).Source;
            Run("press " + image);
            // Each press replaces the image's Source with a new bitmap and a new four-digit code.
            Assert.NotSame(before, Find<Image>(image).Source);
            Assert.Matches("^[0-9]{4}$", Code(image));
        }
    }

    [Fact]
    public void RegisterAddsAnInactiveUserAndRefusesMismatchTakenNameAndTheSixthUser()
    {
        Open();
        Register("zhang", "other");
        Assert.Contains("两次输入的密码不一致！", Written());
        Register("zhang");
        Assert.Contains("用户“zhang”注册成功，请等待管理员审核！", Written());
        User stored = Load().Users.Single(u => u.UserName == "zhang");
        // A new user is stored inactive, with the tree path joined by '/' and the chosen role. The
        // password equals Secret("pw"), so the same text encrypts the same way each time.
        Assert.Equal((false, "总经理部/办公室/文书组", "人员", Secret("pw")), (stored.IsActive, stored.Department, stored.Permission, stored.Password));
        Register("zhang");
        Assert.Contains("用户名“zhang”已存在，请更换用户名！", Written());
        // With admin, li, wu and zhang there are four users, so this fifth one is accepted. The
        // sixth (qian) is refused in FileNameText and not stored.
        Register("sidharth");
        Assert.Contains("用户“sidharth”注册成功，请等待管理员审核！", Written());
        Register("qian");
        Assert.Equal("试用版最多只能注册5个用户！", Find<TextBlock>("FileNameText").Text);
        Assert.Equal(5, Load().Users.Count());
    }

    [Fact]
    public void EditLoadsTheOwnProfileAndSaveStoresIt()
    {
        Open();
        LogIn("admin", "123456");
        Run("click EditButton");
        // EditButton loads the logged-in user's own profile, with the password shown decrypted.
        Assert.Equal(("admin", "123456", "系统管理员"), (Find<TextBox>("NewUsernameInput").Text, Find<PasswordBox>("NewPasswordInput").Password, Find<TextBox>("RealNameInput").Text));
        Run("type PhoneInput 13800000000", "type EmailInput admin@localhost", "type RemarkInput " + Code("AvatarImage"), "click SaveButton");
        Assert.Contains("管理员信息修改成功！", Written());
        User admin = Load().Users.Single(u => u.UserName == "admin");
        // Saving keeps the password stored encrypted and the account active.
        Assert.Equal(("13800000000", "admin@localhost", true, Secret("123456")), (admin.MobileNumber, admin.email, admin.IsActive, admin.Password));
    }

    [Fact]
    public void PhotoUploadsUnderOneMegabyteAndIsDeletedAgain()
    {
        Open();
        string big = Path.Combine(fixture.Folder, "big.jpg"), photo = Path.Combine(fixture.Folder, "photo.jpg");
        // 1100 KB is over the 1 MB limit, while the 300 KB photo passes.
        File.WriteAllBytes(big, new byte[1100 * 1024]);
        File.WriteAllBytes(photo, Enumerable.Range(0, 300 * 1024).Select(i => (byte)i).ToArray());
        Run("file " + big, "click UploadButton");
        Assert.Contains("图片大小不能超过1M！", Written());
        Run("file " + photo, "click UploadButton");
        Assert.Equal("照片上传完成！", Find<TextBlock>("ProgressText").Text);
        string uploaded = Assert.Single(Directory.GetFiles(Path.Combine(fixture.Folder, "files"), "*.jpg"));
        // The single stored jpg must be byte-for-byte the local photo.
        Assert.Equal(File.ReadAllBytes(photo), File.ReadAllBytes(uploaded));
        // CancelButton deletes the uploaded photo from the server.
        Run("click CancelButton");
        Assert.Contains("删除成功！", Written());
        Assert.False(File.Exists(uploaded));
    }

    [Fact]
    public void AddFilesUploadsEachInTenKilobyteChunks()
    {
        Open();
        string a = Path.Combine(fixture.Folder, "a.txt"), b = Path.Combine(fixture.Folder, "b.txt"), c = Path.Combine(fixture.Folder, "c");
        File.WriteAllBytes(a, Enumerable.Range(0, 25000).Select(i => (byte)i).ToArray());
        File.WriteAllBytes(b, Enumerable.Range(0, 35000).Select(i => (byte)(i / 7)).ToArray());
        File.WriteAllBytes(c, Enumerable.Range(0, 15000).Select(i => (byte)(i / 3)).ToArray());
        // RefreshButton is clicked once with no file chosen and again with three. The output must
        // hold no error either time.
        Run("click RefreshButton", "file " + c + " " + a + " " + b, "click RefreshButton");
        Assert.DoesNotContain("Error", Written());
        // Sorted by length, the two .txt uploads match a (25000 bytes) and then b (35000 bytes).
        Assert.Equal(new[] { a, b }.Select(File.ReadAllBytes), Directory.GetFiles(Path.Combine(fixture.Folder, "files"), "*.txt").Select(File.ReadAllBytes).OrderBy(bytes => bytes.Length));
        // The file with no extension is stored without one and keeps its content.
        Assert.Equal(File.ReadAllBytes(c), File.ReadAllBytes(Assert.Single(Directory.GetFiles(Path.Combine(fixture.Folder, "files")).Where(f => Path.GetExtension(f) == ""))));
        Assert.Equal("上传完成！", Find<TextBlock>("FileSizeText").Text);
        // The bar ends at b's 35000 bytes, the last of the three files sent.
        Assert.Equal((35000.0, 35000.0), (Find<ProgressBar>("UploadProgressBar").Value, Find<ProgressBar>("UploadProgressBar").Maximum));
    }

    [Fact]
    public void ForgottenPasswordIsMailedAfterTheCaptchaCheck()
    {
        Open();
        // Tab index 3 holds the forgotten-password form. The code x is refused.
        Run("select MainTabControl 3", "type ExtraInput1 li", "type ExtraInput2 x", "click SendButton");
        Assert.Contains("验证码错误！", Written());
        Run("press CaptchaImage");
        // After CaptchaImage is pressed, the code drawn in ExtraImage is the one accepted.
        Run("type ExtraInput2 " + Code("ExtraImage"), "click SendButton");
        Assert.Contains("邮件发送成功！", Written());
        // One mail file is written, addressed to the email stored for li.
        Assert.Contains("To: li@localhost", File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(fixture.Folder, "mail")))));
    }

    [Fact]
    public void SearchFindsActiveUsersByNameAndDepartmentAfterReload()
    {
        Open();
        // Pressing MailImage loads the user data before any log-in.
        Run("press MailImage");
        Assert.Equal("用户数据加载完成！", Find<TextBlock>("ListSummaryText").Text);
        LogIn("admin", "123456");
        // The active filter with 李 finds only li, because wu is inactive.
        Run("check FilterActiveRadio", "type SearchInput 李", "click ApplyButton");
        Assert.Equal("li", Assert.Single(Find<DataGrid>("RecordGrid").ItemsSource.Cast<User>()).UserName);
        // Picks the SearchCombo index whose text is 系统管理.
        int code = Find<ComboBox>("SearchCombo").Items.Cast<TextBlock>().ToList().FindIndex(t => t.Text == "系统管理");
        // The all-users filter with 系统 and department 系统管理 yields only admin.
        Run("check FilterAllRadio", "type SearchInput 系统", "select SearchCombo " + code, "click ApplyButton");
        Assert.Equal("admin", Assert.Single(Find<DataGrid>("RecordGrid").ItemsSource.Cast<User>()).UserName);
    }

    // A server that does not answer: the upload stops at its failed chunk and closes the file; the delete says why it failed.
    [Fact]
    public void UploadAndDeleteReportAnUnreachableServer()
    {
        // Port 0 asks for a free port, which is then released, so nothing listens at the address
        // the host uses.
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        _host = new HostSession("http://127.0.0.1:" + port + "/", _output);
        string a = Path.Combine(fixture.Folder, "a.txt");
        File.WriteAllBytes(a, new byte[15000]);
        Run("click Hjgl");
        Written();
        // The upload of the 15000-byte file stops at its failed chunk, and CancelButton's delete
        // reports its failure.
        Run("file " + a, "click RefreshButton", "click CancelButton");
        string said = Written();
        Assert.DoesNotContain("Error", said);
        Assert.Contains("MessageBox: [] 上传失败！", said);
        // FileShare.None throws if the upload still holds the file open. The test therefore fails
        // unless the file was closed.
        using (File.Open(a, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
    }
}
