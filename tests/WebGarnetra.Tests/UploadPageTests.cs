/*
 * Drives UploadPage through a HostSession the way a person would. Each test sets the log-in
 * through GlobalState, starts the host against the shared ServerFixture and clicks Gggl to open
 * the page. It then sends commands such as click, press, select, type and file. Test data reaches
 * the server through a ZxbgDomainContext, whose loads and submits only finish once the dispatcher
 * has run until idle. All host output goes into one StringWriter, and Run returns only the part a
 * command added, so tests check message boxes by their text. Uploaded attachments land in the
 * fixture's files folder, where tests check their size or existence.
 */
using PluginHost;
using System.Windows.Controls;
using System.Windows.Threading;
using WebMail.Views;
using WebMail.Web;
using FileRecord = WebMail.Views.FileRecord;
using Xunit;

namespace WebGarnetra.Tests;

/// <summary>Issue 9: the documents page (UploadPage, "/Views/Ggwj") driven through the host as a person drives it.</summary>
public sealed class UploadPageTests(ServerFixture fixture) : IClassFixture<ServerFixture>, IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts with an empty writer.
    /// </summary>
    private readonly StringWriter _output = new StringWriter();
    /// <summary>
    /// Set by Start. Every helper that touches the page or runs commands needs Start to have been
    /// called first.
    /// </summary>
    private HostSession _host;

    /// <summary>
    /// The cast only succeeds once the host shows UploadPage, that is, after Gggl has been clicked.
    /// </summary>
    private UploadPage Page => (UploadPage)_host.Page;

    // GlobalState as the log-in leaves it (user null: nobody logged in).
    private static void LogIn(string user, string name = "", string rights = "", string department = "") =>
        (GlobalState.IsLogin, GlobalState.UserName, GlobalState.DisplayName, GlobalState.UserRights, GlobalState.DepartmentCode) =
            user == null ? (false, "", "", "", "") : (true, user, name, rights, department);

    /// <summary>
    /// GlobalState is static. Logging out after each test keeps one test's user from carrying over
    /// into the next.
    /// </summary>
    public void Dispose() => LogIn(null);

    // Starts the client as the user; the page then opens by the Gggl button.
    private void Start(string user = "admin", string name = "系统管理员", string rights = "管理员", string department = "系统管理", ServerFixture server = null)
    {
        LogIn(user, name, rights, department);
        // A server passed in replaces the class fixture. This lets a test stop its own server
        // without touching the one the other tests share.
        _host = new HostSession((server ?? fixture).Url, _output);
        var context = Load();
        // The seed goes in only when the server has no categories. Later tests on the same fixture
        // reuse these categories and users.
        if (!context.gyfls.Any())
        {
            // 通知: a free-text field and two option lists; 制度: five free-text fields.
            context.gyfls.Add(new FileCategory { CategoryCode = "通知", CategoryName = "文号|类型|年度", CategoryDescription = " |通知，通告，公告|2013、2014" });
            context.gyfls.Add(new FileCategory { CategoryCode = "制度", CategoryName = "甲|乙|丙|丁|戊", CategoryDescription = " | | | | " });
            // These two users and admin make up the user list. The recipients strings below name
            // them as "user full-name".
            context.Users.Add(new WebMail.Web.UserProfile { UserName = "zhangsan", FullName = "张三", Department = "办公室", IsActive = true, Permission = "1" });
            context.Users.Add(new WebMail.Web.UserProfile { UserName = "lisi", FullName = "李四", Department = "财务科", IsActive = true, Permission = "人员" });
            Submit(context);
        }
    }

    // Runs one command and returns what it printed.
    private string Run(string command)
    {
        // Marks where the output ends now, so the substring holds only what this command wrote.
        int start = _output.GetStringBuilder().Length;
        _host.Execute(command);
        return _output.ToString().Substring(start);
    }

    // What the server holds now, through the client's domain context.
    private static ZxbgDomainContext Load()
    {
        var context = new ZxbgDomainContext();
        context.Load(context.GetGyflsQuery());
        context.Load(context.GetGyzyfbsQuery());
        context.Load(context.GetYhsQuery());
        // The three loads complete only while the dispatcher runs. Callers can read the
        // collections only after this returns.
        Dispatcher.Current.RunUntilIdle();
        return context;
    }

    private static void Submit(ZxbgDomainContext context)
    {
        context.SubmitChanges();
        // Pumps the dispatcher so the changes reach the server before anyone reads them back.
        Dispatcher.Current.RunUntilIdle();
    }

    // Stores a submission in category `code` as if published earlier; its attachment is in the upload folder.
    private UploadedFile2 Publish(string code, string description, string publisher = "zhangsan", bool reviewed = true, string recipients = "lisi 李四|办公室")
    {
        var context = Load();
        // The "N" format gives 32 hex digits. This keeps attachments from different tests apart in
        // the shared files folder.
        string url = Guid.NewGuid().ToString("N") + ".txt";
        File.WriteAllText(Uploaded(url), "old");
        // Fakes an earlier publication. UploaderName holds "user full-name|department",
        // FileDescription holds the field values joined by '|', and UploadTime falls in the
        // previous year, which the search test later picks in MainCombo.
        var row = new UploadedFile2
        {
            CategoryId = context.gyfls.First(c => c.CategoryCode == code).ID, PublisherId = publisher, FileDescription = description, fileurl = url,
            OriginalFileName = "旧.txt", UploaderName = recipients, IsReviewed = reviewed, ReviewerName = reviewed ? "admin" : null,
            UploadTime = new DateTime(DateTime.Now.Year - 1, 6, 1, 12, 0, 0), ResourceCategory = "",
        };
        context.gyzyfbs.Add(row);
        Submit(context);
        return row;
    }

    /// <summary>
    /// Creates the files folder if needed and returns the path where the server keeps an upload
    /// with that stored name.
    /// </summary>
    private string Uploaded(string name) => Path.Combine(Directory.CreateDirectory(Path.Combine(fixture.Folder, "files")).FullName, name);

    // A file on the person's disk.
    private string LocalFile(string name, int size)
    {
        string path = Path.Combine(Directory.CreateDirectory(Path.Combine(fixture.Folder, "local")).FullName, name);
        // Fills the file with bytes cycling through 0 to 255, so the size checks compare real
        // content.
        File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)i).ToArray());
        return path;
    }

    private T Find<T>(string name) => (T)_host.Find(name);

    /// <summary>
    /// Items are either TextBlocks or plain strings; any other item yields null.
    /// </summary>
    private static IEnumerable<string> Texts(ItemsControl control) => control.Items.Cast<object>().Select(i => (i as TextBlock)?.Text ?? i as string);

    // select NAME at the item whose text is TEXT.
    private void Choose(string name, string text) => _host.Execute("select " + name + " " + Texts(Find<ItemsControl>(name)).ToList().IndexOf(text));

    [Fact]
    public void WithoutLogInTouchingATabShowsTheNotice()
    {
        // With no user, IsLogin is false. Each tab press must show a notice and leave tab index 3
        // selected.
        Start(user: null);
        _host.Execute("click Gggl");
        foreach (string tab in new[] { "uploadTab", "historyTab", "signTab" })
        {
            Assert.Contains("MessageBox: [提示]", Run("press " + tab));
            Assert.Equal(3, Find<TabControl>("MainTabs").SelectedIndex);
        }
    }

    [Fact]
    public void ChoosingACategoryShowsItsFieldsAndOptions()
    {
        Start();
        _host.Execute("click Gggl");
        _host.Execute("press uploadTab");
        // Choosing 通知 puts its three field names on the first three labels. The first field is
        // blank in the description, so it shows a text box and hides its combo. The other two list
        // their options.
        Choose("CategoryBox", "通知");
        Assert.Equal(System.Windows.Visibility.Visible, Find<StackPanel>("ButtonPanel").Visibility);
        Assert.Equal(new[] { "文号", "类型", "年度" }, new[] { "uploadTypeLabel", "departmentLabel", "categoryLabel" }.Select(n => Find<TextBlock>(n).Text));
        // yearLabel stays collapsed for a category with three fields.
        Assert.Equal(System.Windows.Visibility.Collapsed, Find<TextBlock>("yearLabel").Visibility);
        Assert.Equal(System.Windows.Visibility.Visible, Find<TextBox>("titleTextBox").Visibility);
        Assert.Equal(System.Windows.Visibility.Collapsed, Find<ComboBox>("departmentCombo").Visibility);
        Assert.Equal(new[] { "通知", "通告", "公告" }, Texts(Find<ComboBox>("categoryCombo")));
        Assert.Equal(new[] { "2013", "2014" }, Texts(Find<ComboBox>("yearCombo")));

        // a field that becomes free text keeps no option chosen under the previous category
        _host.Execute("select categoryCombo 1");
        // Switching to 制度 makes the second field free text, and the option chosen at index 1 of
        // categoryCombo is cleared.
        Choose("CategoryBox", "制度");
        Assert.Equal(System.Windows.Visibility.Visible, Find<TextBox>("codeTextBox").Visibility);
        Assert.Null(Find<ComboBox>("categoryCombo").SelectedItem);
    }

    [Fact]
    public void FilesUploadIntoTheListAndLeaveIt()
    {
        Start();
        _host.Execute("click Gggl");
        _host.Execute("press uploadTab");
        var list = Find<ListBox>("FileListBox");

        // The entry shows the original name. Its Tag keeps the stored name, which Uploaded turns
        // into the server path.
        _host.Execute("file " + LocalFile("报告.txt", 3000));
        _host.Execute("click UploadButton");
        var entry = (TextBlock)Assert.Single(list.Items);
        Assert.Equal("报告.txt", entry.Text);
        Assert.Equal(3000, new FileInfo(Uploaded((string)entry.Tag)).Length);

        string big = LocalFile("big.iso", 0);
        // SetLength gives the file 1,100,000,000 bytes without writing them. The page refuses it
        // by size before uploading, and the list keeps its one entry.
        using (var file = File.OpenWrite(big)) file.SetLength(1_100_000_000);
        _host.Execute("file " + big);
        Assert.Contains("文件大小超出限制！", Run("click UploadButton"));
        Assert.Single(list.Items);

        _host.Execute("select FileListBox 0");
        // Pressing the list with an item selected removes both the entry and the stored file.
        Assert.Contains("文件删除成功！", Run("press FileListBox"));
        Assert.Empty(list.Items);
        Assert.False(File.Exists(Uploaded((string)entry.Tag)));

        // several files, each sent in 10 KB chunks through WebService1
        _host.Execute("file " + LocalFile("三", 5000) + " " + LocalFile("一.txt", 25000) + " " + LocalFile("二.txt", 12000));
        // DeleteButton uploads all chosen files in the order given, including one with no
        // extension.
        _host.Execute("click DeleteButton");
        Assert.Equal(new[] { "三", "一.txt", "二.txt" }, Texts(list));
        Assert.Equal(new long[] { 5000, 25000, 12000 }, list.Items.Cast<TextBlock>().Select(t => new FileInfo(Uploaded((string)t.Tag)).Length));
        var bar = Find<ProgressBar>("UploadProgressBar");
        // The bar ends at 12000 of 12000, the size of the last file. The bar therefore follows one
        // file at a time.
        Assert.Equal((12000d, 12000d), (bar.Value, bar.Maximum));

        // Cancel resets the bar and the status text but keeps the uploaded files listed.
        _host.Execute("click cancelButton");
        Assert.Equal((0d, ""), (bar.Value, Find<TextBlock>("StatusText").Text));
        Assert.Equal(3, list.Items.Count);
    }

    [Fact]
    public void PermittedDepartmentsAndUsersAllSomeNone()
    {
        Start();
        _host.Execute("click Gggl");
        _host.Execute("press uploadTab");
        _host.Execute("click reviewRadio");
        // reviewRadio marks all three users selected.
        Assert.Equal(3, Page.UserList.Count(u => u.IsSelected));
        _host.Execute("click approvedRadio");
        _host.Execute("click approvedRadio");
        // After approvedRadio is clicked twice, the department list holds three departments; here
        // they are sorted by name before comparing.
        Assert.Equal(new[] { "办公室", "系统管理", "财务科" }, Page.DepartmentList.Select(d => d.DepartmentName).OrderBy(d => d));
        Assert.Equal(3, Page.UserList.Count);

        // exportButton and then reviewButton leave both lists empty.
        _host.Execute("click exportButton");
        _host.Execute("click reviewButton");
        Assert.Empty(Page.DepartmentList);
        Assert.Empty(Page.UserList);

        // printButton and searchButton are each clicked twice, yet each list ends with a single
        // entry, so a repeated add does not duplicate. With IncludeAllRadio, the 财务科 user is added
        // selected. With UnselectedDepartmentRadio, 办公室 is added as an unselected department.
        Choose("ListCombo", "财务科");
        _host.Execute("check IncludeAllRadio");
        _host.Execute("click printButton");
        _host.Execute("click printButton");
        Choose("DepartmentComboBox", "办公室");
        _host.Execute("check UnselectedDepartmentRadio");
        _host.Execute("click searchButton");
        _host.Execute("click searchButton");
        Assert.Equal(("lisi", true), (Page.UserList.Single().UserName, Page.UserList.Single().IsSelected));
        Assert.Equal(("办公室", false), (Page.DepartmentList.Single().DepartmentName, Page.DepartmentList.Single().IsSelected));
    }

    [Fact]
    public void PublishingSavesTheSubmissionOnceEveryFieldIsThere()
    {
        Start();
        _host.Execute("click Gggl");
        _host.Execute("press uploadTab");
        // removeFileButton publishes. Each attempt reports the first missing item, in this order:
        // category, first field, second field, upload, recipients, third field.
        void Publish(string message) => Assert.Contains(message, Run("click removeFileButton"));
        Publish("请选择资源分类！");
        Choose("CategoryBox", "通知");
        Publish("请选择或填写第一项内容！");
        _host.Execute("type titleTextBox 办字9号");
        Publish("请选择或填写第二项内容！");
        Choose("categoryCombo", "通告");
        Publish("请先上传文件！");
        _host.Execute("file " + LocalFile("通告.txt", 100));
        _host.Execute("click UploadButton");
        Publish("请选择授权用户或授权部门！");
        Choose("ListCombo", "办公室");
        _host.Execute("click printButton");
        Publish("请选择或填写第三项内容！");
        Choose("yearCombo", "2014");
        Publish("MessageBox: [系统提示] 上传成功！");

        // The field values are stored joined by '|', and the category's field names go into
        // ResourceCategory.
        var saved = Load().gyzyfbs.Single(f => f.FileDescription == "办字9号|通告|2014");
        // Choosing 办公室 stores its one user as "user full-name". A publication by admin is saved
        // already reviewed, with admin as the reviewer.
        Assert.Equal(("admin", "通告.txt", "zhangsan 张三", "文号|类型|年度"), (saved.PublisherId, saved.OriginalFileName, saved.UploaderName, saved.ResourceCategory));
        Assert.Equal((true, "admin"), (saved.IsReviewed, saved.ReviewerName));
        // A successful publish empties the upload list.
        Assert.Empty(Find<ListBox>("FileListBox").Items);
    }

    [Fact]
    public void AnUploaderEditsAndResubmitsAnEarlierSubmission()
    {
        // Logs in as a non-admin uploader whose earlier row is then edited on the history tab.
        Start("zhangsan", "张三", "1", "办公室");
        var earlier = Publish("通知", "办字1号|通知|2013");
        _host.Execute("click Gggl");
        _host.Execute("press historyTab");
        Choose("GyflCombo", "通知");
        Assert.Equal(new[] { "文号", "类型", "年度" }, new[] { "historyLabel", "historyFilterLabel", "startLabel" }.Select(n => Find<TextBlock>(n).Text));
        // Finds the earlier row in SourceCombo by the ID kept in each item's Tag, then selects
        // that index.
        _host.Execute("select SourceCombo " + Find<ComboBox>("SourceCombo").Items.Cast<TextBlock>().ToList().FindIndex(t => (long)t.Tag == earlier.ID));
        // The stored "办字1号|通知|2013" is split back into the text box and the two option combos.
        Assert.Equal(("办字1号", "通知", "2013"), (Find<TextBox>("NameBox").Text, ((TextBlock)Find<ComboBox>("DistrictCombo").SelectedItem).Text, ((TextBlock)Find<ComboBox>("CityCombo").SelectedItem).Text));
        Assert.Equal(new[] { "旧.txt" }, Texts(Find<ListBox>("FileList")));
        // The recipients "lisi 李四|办公室" come back as the one user lisi.
        Assert.Equal("lisi", Page.UserList.Single().UserName);

        _host.Execute("type NameBox 办字2号");
        Choose("CityCombo", "2014");
        _host.Execute("select FileList 0");
        // Pressing the file list removes the old attachment and deletes its file on the server.
        _host.Execute("press FileList");
        Assert.False(File.Exists(Uploaded(earlier.fileurl)));
        _host.Execute("file " + LocalFile("新.txt", 15000) + " " + LocalFile("附.txt", 100));
        // clearButton uploads the chosen files on this tab. The 15000-byte file needs two 10 KB
        // chunks.
        _host.Execute("click clearButton");
        Assert.Equal(new[] { "新.txt", "附.txt" }, Texts(Find<ListBox>("FileList")));
        _host.Execute("click signButton");
        // refreshButton saves the edit. A change by a non-admin returns the row to unreviewed,
        // with no reviewer.
        Assert.Contains("MessageBox: [提示] 修改成功，请等待管理员审核！", Run("click refreshButton"));

        var saved = Load().gyzyfbs.Single(f => f.ID == earlier.ID);
        // Names and stored file names are each joined by '|'. After signButton, UploaderName holds
        // only the department.
        Assert.Equal(("办字2号|通知|2014", "新.txt|附.txt", "办公室"), (saved.FileDescription, saved.OriginalFileName, saved.UploaderName));
        Assert.Equal((false, null), (saved.IsReviewed, saved.ReviewerName));
        Assert.Equal(new long[] { 15000, 100 }, saved.fileurl.Split('|').Select(url => new FileInfo(Uploaded(url)).Length));
    }

    [Fact]
    public void SearchPagesReviewedResultsAndOpensPermittedAttachments()
    {
        Start("zhangsan", "张三", "1", "办公室");
        // Nine reviewed rows share the first field s7, and a tenth row is unreviewed. The nine
        // name the logged-in user as a recipient.
        for (int i = 0; i < 9; i++) Publish("制度", "s7|" + i + "|c|d|e", recipients: "zhangsan 张三|财务科");
        Publish("制度", "s7|x|c|d|e", reviewed: false);
        _host.Execute("click Gggl");
        _host.Execute("press signTab");
        Choose("RecordCombo", "制度");
        // A search with only the category chosen is refused.
        Assert.Contains("MessageBox: [查询提示] 请至少选择一个查询条件！", Run("click resultButton"));

        // Typing S7 in capitals still finds the nine reviewed rows and leaves out the unreviewed
        // one.
        _host.Execute("type TypeTextBox S7");
        _host.Execute("click resultButton");
        var grid = Find<DataGrid>("FileGrid");
        // Pages hold 7 results, so nine results split 7 and 2 across FilePager pages 0 and 1.
        Assert.Equal(7, grid.ItemsSource.Cast<FileRecord>().Count());
        _host.Execute("select FilePager 1");
        Assert.Equal(2, grid.ItemsSource.Cast<FileRecord>().Count());
        // Grid column headers come from the category's field names; 甲 is the first.
        Assert.Equal("甲", grid.Columns[0].Header);

        // Filling all the other fields and last year's date narrows the nine rows to the one whose
        // second field is 3.
        foreach (var (field, text) in new[] { ("StatusTextBox", "3"), ("OwnerTextBox", "c"), ("DateTextBox", "d"), ("SizeTextBox", "e") })
            _host.Execute("type " + field + " " + text);
        Choose("MainCombo", (DateTime.Now.Year - 1).ToString());
        _host.Execute("click resultButton");
        var row = Assert.Single(grid.ItemsSource.Cast<FileRecord>());
        // Title, Category and Path carry the first, second and fifth field values.
        Assert.Equal(("s7", "3", "e"), (row.Title, row.Category, row.Path));

        _host.Execute("select FileGrid 0");
        _host.Execute("press FileGrid");
        Assert.Equal(new[] { "旧.txt" }, Texts(Find<ListBox>("AttachmentList")));
        Assert.Equal("申请发布用户:zhangsan  张三(办公室)", Find<TextBlock>("DetailText").Text);
        _host.Execute("select AttachmentList 0");
        // Opening an attachment makes the page run window.open on Files/ followed by the stored
        // name.
        Assert.Contains("Eval: window.open('Files/" + row.fileurl + "');", Run("press AttachmentList"));
    }

    [Fact]
    public void AttachmentsOpenOnlyForTheirUsersAndDepartments()
    {
        Start("zhangsan", "张三", "1", "办公室");
        var row = Publish("制度", "a9|b|c|d|e", recipients: "lisi 李四|财务科");
        _host.Execute("click Gggl");
        _host.Execute("press signTab");
        Choose("RecordCombo", "制度");
        _host.Execute("type TypeTextBox a9");
        _host.Execute("click resultButton");
        _host.Execute("select FileGrid 0");
        _host.Execute("press FileGrid");
        _host.Execute("select AttachmentList 0");
        // Changes the GlobalState identity between presses. The attachment opens when the user
        // name equals a recipient or the department equals the recipient department. A matching
        // full name, or a name that is only part of one (si in lisi), is refused.
        foreach (var (user, name, department, opens) in new[] { ("zhangsan", "张三", "办公室", false), ("si", "李四", "办公室", false), ("lisi", "李四", "办公室", true), ("zhangsan", "张三", "财务科", true) })
        {
            (GlobalState.UserName, GlobalState.DisplayName, GlobalState.DepartmentCode) = (user, name, department);
            Assert.Contains(opens ? "Eval: window.open('Files/" + row.fileurl + "');" : "你无查看权限", Run("press AttachmentList"));
        }
        File.Delete(Uploaded(row.fileurl));
        // With the stored file gone, the press reports that the attachment could not be
        // downloaded.
        Assert.Contains("未能下载附件!", Run("press AttachmentList"));
    }

    [Fact]
    public void ReloadingFindsWhatOthersPublishedSince()
    {
        Start();
        _host.Execute("click Gggl");
        _host.Execute("press signTab");
        Choose("RecordCombo", "制度");
        _host.Execute("type TypeTextBox r8");
        // Published after the page loaded its data, so the first search cannot see the new row.
        Publish("制度", "r8|b|c|d|e");
        _host.Execute("click resultButton");
        Assert.Null(Find<DataGrid>("FileGrid").ItemsSource);
        // resultCloseButton reloads the data, after which the same search finds the row.
        Assert.Contains("MessageBox: [系统消息] 数据已重新加载！", Run("click resultCloseButton"));
        _host.Execute("click resultButton");
        Assert.Single(Find<DataGrid>("FileGrid").ItemsSource.Cast<FileRecord>());
    }

    // The server stops after the page has loaded: publishing, uploads and a delete say that they failed, and the form and
    // the list keep what they had.
    [Fact]
    public void PublishingUploadsAndDeletesReportAStoppedServer()
    {
        using var server = new ServerFixture();
        Start(server: server);
        _host.Execute("click Gggl");
        _host.Execute("press uploadTab");
        Choose("CategoryBox", "制度");
        foreach (string box in new[] { "titleTextBox", "codeTextBox", "nameTextBox", "numberTextBox", "remarkTextBox" })
            _host.Execute("type " + box + " 一");
        _host.Execute("file " + LocalFile("通告.txt", 100));
        _host.Execute("click UploadButton");
        Choose("ListCombo", "办公室");
        _host.Execute("click printButton");
        // StopAsync runs on a pool thread and is waited on, so the server is down before the next
        // command.
        Task.Run(() => server.App.StopAsync()).Wait();
        // Publishing, a second upload and a delete all run against the stopped server, and their
        // output is gathered into said.
        string said = Run("click removeFileButton");
        _host.Execute("file " + LocalFile("一.txt", 25000));
        said += Run("click DeleteButton");
        _host.Execute("select FileListBox 0");
        said += Run("press FileListBox");
        // The list and the form keep what they held before the stop.
        Assert.Equal(new[] { "通告.txt" }, Texts(Find<ListBox>("FileListBox")));
        Assert.Equal("一", Find<TextBox>("titleTextBox").Text);
        _host.Execute("press historyTab");
        _host.Execute("file " + LocalFile("新.txt", 15000));
        said += Run("click clearButton");
        // The upload on the history tab fails too and lists nothing.
        Assert.Empty(Find<ListBox>("FileList").Items);
        Assert.DoesNotContain("Error", said);
        Assert.DoesNotContain("上传成功", said);
        foreach (string message in new[] { "[提示] 操作失败：", "[提示] 上传失败！", "[提示] 文件删除失败！" })
            Assert.Contains("MessageBox: " + message, said);
    }
}
