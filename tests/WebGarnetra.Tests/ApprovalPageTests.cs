/*
 * Tests the user approval and resource review page end to end by driving the real client through
 * HostSession against the test server. Each test sets the static login state, seeds the server
 * once through a domain context, and then works the page with the host's typed commands. It checks
 * results in three ways: the page's named elements read through Find, the rows stored on the
 * server reloaded through a fresh context, and the host's output, which records every MessageBox
 * and script call. Helpers that talk to the server run the dispatcher until idle, so replies and
 * callbacks have landed before any assert. The class fixture's data outlives each test; only the
 * stopped-server test builds a server of its own.
 */
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using PluginHost;
using WebMail.Web;
using Xunit;

namespace WebGarnetra.Tests;

using UserProfile = WebMail.Web.UserProfile;

/// <summary>Issue 8: FileListPage2 at /Views/Qxsh (user approval, resource review), driven through the host.</summary>
public sealed class ApprovalPageTests : IClassFixture<ServerFixture>
{
    /// <summary>
    /// The previous calendar year. Seven of the eight seeded papers are dated March 1 of it and the
    /// eighth a year earlier, so filtering on it gives 7 rows: 6 on the first page and 1 on the
    /// second.
    /// </summary>
    private static readonly int Year = DateTime.Now.Year - 1;
    private readonly ServerFixture _server;
    /// <summary>
    /// Collects all host output, including the "MessageBox: [caption] text" lines and the host's
    /// "Error: " lines that Shown and the last test search.
    /// </summary>
    private readonly StringWriter _output = new StringWriter();
    private HostSession _host;

    public ApprovalPageTests(ServerFixture server) { _server = server; }

    // Starts the client on this thread (its UI thread), logged in as the administrator, and opens the page.
    private void Open(ServerFixture server = null)
    {
        _host = new HostSession((server ?? _server).Url, _output);
        LogIn("admin", "管理员", "管理员");
        var context = Load();
        // The fixture's server keeps the data across the tests of this class, so only the first
        // Open against a fresh server seeds; seeding again would double every row.
        if (!context.Users.Any(u => u.UserName == "u1")) Seed(context);
        _host.Execute("navigate /Views/Qxsh");
    }

    // Seven users (u1, u3, u5, u7 approved); the categories 论文 (five fields, eight resources), 专利 (one, with two attachments), 项目.
    private static void Seed(ZxbgDomainContext context)
    {
        // Odd i are approved (u1, u3, u5, u7). Every user gets Permission "1", the same rights
        // value a later test logs u1 in with to get the same-role refusal.
        for (int i = 1; i <= 7; i++)
            context.Users.Add(new UserProfile { UserName = "u" + i, FullName = "用户" + i, Permission = "1", IsActive = i % 2 == 1, email = "u" + i + "@example.com", Department = "KT1" });
        // CategoryName lists the fields and CategoryDescription each field's choices, both split
        // on '|'. The second field of 论文 offers 期刊 and 会议, which the search test expects in kmmc
        // after 全部.
        context.PublicClassifications.Add(new FileCategory { CategoryCode = "论文", CategoryName = "题目|类型|作者|单位|关键词", CategoryDescription = " |期刊，会议| | | " });
        context.PublicClassifications.Add(new FileCategory { CategoryCode = "专利", CategoryName = "名称|编号", CategoryDescription = " | " });
        context.PublicClassifications.Add(new FileCategory { CategoryCode = "项目", CategoryName = "名称|负责人", CategoryDescription = " | " });
        // Submitted before any resource so the categories have their server-assigned IDs, which
        // the next line reads.
        Submit(context);
        int paper = context.PublicClassifications.Single(c => c.CategoryCode == "论文").ID;
        // Papers 1 to 3 are reviewed, paper 4 has a reviewer but is not reviewed, and 5 to 8 have
        // neither. Within Year (papers 1 to 7) that gives the 3 approved, 1 rejected and 3
        // awaiting that the filter test expects.
        for (int i = 1; i <= 8; i++)
            context.PublicAllocations.Add(new UploadedFile2
            {
                CategoryId = paper, FileDescription = "题目" + i + "|" + (i <= 5 ? "期刊" : "会议") + "|" + (i % 2 == 1 ? "张三" : "李四") + "|一所|水稻",
                UploadTime = new DateTime(i <= 7 ? Year : Year - 1, 3, 1), IsReviewed = i <= 3, ReviewerName = i <= 4 ? "admin" : null,
                PublisherId = "u1", UploaderName = "admin 管理员",
            });
        // fileurl and OriginalFileName are parallel '|' lists of the same two attachments; the
        // a.txt and b.txt files are written by the detail test itself.
        context.PublicAllocations.Add(new UploadedFile2
        {
            CategoryId = context.PublicClassifications.Single(c => c.CategoryCode == "专利").ID, FileDescription = "专利1|ZL001", UploadTime = DateTime.Now, IsReviewed = false,
            PublisherId = "u1", UploaderName = "admin 管理员|u2 用户2|KT1", fileurl = "a.txt|b.txt", OriginalFileName = "甲.txt|乙.txt",
        });
        Submit(context);
    }

    /// <summary>
    /// Sets the static state the page reads for the current user, so a later call switches who the
    /// page thinks is acting without reopening it.
    /// </summary>
    private static void LogIn(string userName, string displayName, string rights) =>
        (GlobalState.IsLogin, GlobalState.UserName, GlobalState.DisplayName, GlobalState.UserRights, GlobalState.DepartmentCode) = (true, userName, displayName, rights, "");

    private static ZxbgDomainContext Load()
    {
        var context = new ZxbgDomainContext();
        context.Load(context.GetYhsQuery());
        context.Load(context.GetGyflsQuery());
        context.Load(context.GetGyzyfbsQuery());
        // The loads complete through the dispatcher; running it until idle lets their results
        // arrive before the caller reads the sets.
        Dispatcher.Current.RunUntilIdle();
        return context;
    }

    private static void Submit(ZxbgDomainContext context)
    {
        context.SubmitChanges();
        // Runs the submit's reply in, so inserted rows carry their server IDs once this returns.
        Dispatcher.Current.RunUntilIdle();
    }

    private string Text(string name) => ((TextBlock)_host.Find(name)).Text;

    /// <summary>
    /// A grid whose ItemsSource is still null counts as empty.
    /// </summary>
    private List<object> Rows(string grid) => (((DataGrid)_host.Find(grid)).ItemsSource ?? new object[0]).Cast<object>().ToList();

    /// <summary>
    /// Items that are TextBlocks count by their Text, all others by ToString.
    /// </summary>
    private List<string> Items(string name) => ((ItemsControl)_host.Find(name)).Items.Select(i => (i as TextBlock)?.Text ?? i.ToString()).ToList();

    private void Run(params string[] commands)
    {
        foreach (string command in commands) _host.Execute(command);
    }

    // Opens the resource tab, chooses the category, fills the search form and clicks the search button (Button7).
    private void Search(string category, params string[] commands)
    {
        // The category's index is read between commands, after the tab switch; a category that is
        // not listed gives -1.
        Run("select TabControl1 1", "press TabItem3", "select rblb " + Items("rblb").IndexOf(category));
        Run(commands);
        Run("click Button7");
    }

    private bool Shown(string message) => _output.ToString().Contains("MessageBox: " + message);

    /// <summary>
    /// Each mail in the folder under the fixture's Folder holds a "To: " header line, which this
    /// matches.
    /// </summary>
    private bool Mailed(string to) => Directory.GetFiles(Path.Combine(_server.Folder, "mail")).Any(f => File.ReadAllText(f).Contains("To: " + to));

    [Fact]
    public void PageOpensWithUsersCategoriesAndYears()
    {
        Open();
        // Seven seeded users with admin left out, six rows to a page.
        Assert.Equal(6, Rows("DataGrid").Count);
        Assert.DoesNotContain(Rows("DataGrid").Cast<UserProfile>(), u => u.UserName == "admin");
        Assert.Equal(new[] { "论文", "专利", "项目" }, Items("rblb"));
        // 21 choices are expected, 全部 first and selected, with Year at index 10.
        Assert.Equal(21, Items("km").Count);
        Assert.Equal(("全部", 0, Year.ToString()), (Items("km")[0], ((ComboBox)_host.Find("km")).SelectedIndex, Items("km")[10]));
    }

    [Fact]
    public void PageThroughUsersAndShowApprovedOrUnapproved()
    {
        Open();
        List<UserProfile> users = Load().Users.Where(u => u.UserName != "admin").ToList();
        // Button2..Button5 (as the XAML names them): first, previous, next, last; Button and Button1: approved, unapproved.
        Assert.False(((Button)_host.Find("Button3")).IsEnabled);
        Run("click Button5");
        // The last page holds what remains after the first six.
        Assert.Equal(users.Count - 6, Rows("DataGrid").Count);
        Assert.False(((Button)_host.Find("Button4")).IsEnabled);
        Run("click Button3");
        Assert.Equal(6, Rows("DataGrid").Count);
        Run("click Button4");
        Assert.Equal(users.Count - 6, Rows("DataGrid").Count);
        // Back to the first page, then the approved filter.
        Run("click Button2", "click Button");
        Assert.Equal(users.Where(u => u.IsActive == true).Select(u => u.UserName), Rows("DataGrid").Cast<UserProfile>().Select(u => u.UserName));
        Run("click Button1");
        Assert.Equal(users.Where(u => u.IsActive != true).Select(u => u.UserName), Rows("DataGrid").Cast<UserProfile>().Select(u => u.UserName));
    }

    [Fact]
    public void ApproveAndRevokeAUserButNotOneOfOwnRole()
    {
        Open();
        // Neither clicking nor unchecking with no user selected gives the error box.
        Run("click ReviewCheckBox", "check ReviewCheckBox false");
        Assert.True(Shown("[error] 出错了，请退出程序，重新执行该操作审核操作！"));
        // The index is of u2's row on the current page.
        Run("select DataGrid " + Rows("DataGrid").Cast<UserProfile>().ToList().FindIndex(u => u.UserName == "u2"), "click ReviewCheckBox");
        UserProfile u2 = Load().Users.Single(u => u.UserName == "u2");
        Assert.Equal((true, "admin/管理员"), (u2.IsActive, u2.ApprovedBy));
        Run("click ReviewCheckBox");
        Assert.False(Load().Users.Single(u => u.UserName == "u2").IsActive);

        // u1 has the same rights value as u2, so the page refuses and the stored flag stays false.
        LogIn("u1", "用户1", "1");
        Run("click ReviewCheckBox");
        Assert.True(Shown("[提示] 不能审核与自己权限相同的用户！"));
        Assert.False(Load().Users.Single(u => u.UserName == "u2").IsActive);
    }

    [Fact]
    public void DeleteAUserAfterTheQuestion()
    {
        Open();
        var context = Load();
        context.Users.Add(new UserProfile { UserName = "temp", FullName = "临时", Permission = "1", email = "temp@example.com", Department = "KT1" });
        Submit(context);
        // Navigating again reloads the page so the new user is listed; eight non-admin users put
        // two on the second page, and the test expects temp to be the last row.
        Run("navigate /Views/Qxsh", "click Button4");
        // Cancel is queued for the next box only, so the delete question is declined; the next
        // click finds the queue empty and the box answers OK.
        Run("select DataGrid " + (Rows("DataGrid").Count - 1), "answer Cancel", "click DeleteUserButton");
        Assert.Contains(Load().Users, u => u.UserName == "temp");
        Run("click DeleteUserButton");
        Assert.True(Shown("[提示] 您的操作已经成功执行！"));
        Assert.DoesNotContain(Load().Users, u => u.UserName == "temp");
    }

    [Fact]
    public void MailAUser()
    {
        Open();
        // Row 0 is u1.
        Run("select DataGrid 0", "click MailUserButton");
        Assert.IsType<ChildWindow_dfyh>(Assert.Single(SilverlightHost.Windows));
        Assert.Equal("u1@example.com", Text("EmailTextBlock"));
        // With no text entered, the window stays open and shows a prompt.
        Run("click OKButton");
        Assert.True(Shown("[提示] 请输入邮件内容！"));
        Run("type InputTextBox 您的注册已审核。", "click OKButton");
        Assert.True(Shown("[提示] 邮件发送成功！"));
        Assert.Empty(SilverlightHost.Windows);
        Assert.True(Mailed("u1@example.com"));
        Run("click MailUserButton", "click CancelButton");
        Assert.Empty(SilverlightHost.Windows);
    }

    [Fact]
    public void SearchByFieldsAndYearFilterByReviewStateAndPage()
    {
        Open();
        // With no condition chosen, the search shows a prompt, but the form already shows the
        // category's field labels.
        Search("论文");
        Assert.Equal(("题目", "关键词"), (Text("TextBlock2"), Text("TextBlock14")));
        Assert.Equal(new[] { "全部", "期刊", "会议" }, Items("kmmc"));
        Assert.True(Shown("[查询提示] 请至少选择一个查询条件！"));

        Run("select km " + Items("km").IndexOf(Year.ToString()), "click Button7");
        Assert.Equal(6, Rows("DataGrid1").Count);
        // The pager's page index 1 is the second page.
        Run("select DataPager1 1");
        Assert.Single(Rows("DataGrid1"));
        // approved, rejected, awaiting review
        foreach (var (button, count) in new[] { ("Button17", 3), ("Button18", 1), ("Button9", 3) })
        {
            Run("click " + button);
            Assert.Equal(count, Rows("DataGrid1").Count);
        }

        // 题目1, 期刊, 张三 (odd i), 一所 and 水稻 together match only paper 1.
        Search("论文", "select km 0", "type Name_TextBox 题目1", "select kmmc 1", "type Name_TextBox0 张三", "type Phone_TextBox 一所", "type s_name 水稻");
        Assert.Equal("题目1", ((WebMail.Views.FileRecord)Assert.Single(Rows("DataGrid1"))).Title);
    }

    [Fact]
    public void ResourceDetailsApproveRejectOpenAndDeleteAnAttachment()
    {
        Open();
        // The attachment files are placed in the fixture's files folder so the server can open and
        // delete them.
        string files = Directory.CreateDirectory(Path.Combine(_server.Folder, "files")).FullName;
        File.WriteAllText(Path.Combine(files, "a.txt"), "a");
        File.WriteAllText(Path.Combine(files, "b.txt"), "b");
        LogIn("u2", "用户2", "2");
        Search("专利", "type Name_TextBox1 ZL001");
        Run("select DataGrid1 0", "press DataGrid1", "select wyzdj 1", "press wyzdj");
        Assert.Equal(("待审批", "申请发布用户:u1 用户1(KT1)", "用户：u2 用户2(KT1)"), (Text("dqmb"), Text("TextBlock7"), Text("dqmb1")));
        Assert.Equal(new[] { "甲.txt", "乙.txt" }, Items("kmmclistbox"));
        // A user named "2" with rights "1" may neither view the attachment nor approve.
        LogIn("2", "用户2", "1");
        Run("select kmmclistbox 0", "press kmmclistbox", "click Button10");
        Assert.True(Shown("[提示] 你无查看权限") && Shown("[信息提示] 你无审批权限"));
        LogIn("u2", "用户2", "2");

        Run("click Button10");
        UploadedFile2 stored = Load().PublicAllocations.Single(r => r.FileDescription == "专利1|ZL001");
        Assert.Equal(("已审批", "审批：u2(课题组:用户2)", true, "u2"), (Text("dqmb"), Text("TextBlock5"), stored.IsReviewed, stored.ReviewerName));
        // With JSX0 checked, the same approve button stores the resource as not reviewed.
        Run("check JSX0", "click Button10");
        Assert.Equal(("未审批", false), (Text("dqmb"), Load().PublicAllocations.Single(r => r.FileDescription == "专利1|ZL001").IsReviewed));

        Run("select kmmclistbox 0", "press kmmclistbox");
        // Opening an attachment goes through a browser script call, which the host prints as Eval.
        Assert.Contains("Eval: window.open('Files/a.txt');", _output.ToString());
        LogIn("u2", "用户2", "1");
        // Deleting the second attachment removes it from the list and its file from the server.
        Run("select kmmclistbox 1", "press Image1");
        Assert.Equal(new[] { "甲.txt" }, Items("kmmclistbox"));
        Assert.False(File.Exists(Path.Combine(files, "b.txt")));
    }

    [Fact]
    public void AdministratorDeletesAResourceAndMailsItsPublisher()
    {
        Open();
        var context = Load();
        context.PublicAllocations.Add(new UploadedFile2
        {
            CategoryId = context.PublicClassifications.Single(c => c.CategoryCode == "项目").ID, FileDescription = "项目1|王五",
            UploadTime = DateTime.Now, IsReviewed = false, PublisherId = "u4", UploaderName = "admin 管理员",
        });
        Submit(context);
        // Reloads the page so the resource added above is searchable.
        Run("navigate /Views/Qxsh");
        Search("项目", "type Name_TextBox 项目1");
        Run("select DataGrid1 0", "press DataGrid1", "click Button11");
        Assert.IsType<ChildWindow_dfzyfb>(Assert.Single(SilverlightHost.Windows));
        // The mail goes to the resource's publisher, u4.
        Run("type InputTextBox 请补充材料。", "click OKButton");
        Assert.True(Mailed("u4@example.com"));
        Assert.Empty(SilverlightHost.Windows);

        Run("click Buttonkmmcqd");
        Assert.True(Shown("[提示] 资源删除成功！"));
        Assert.Empty(Rows("DataGrid1"));
        Assert.DoesNotContain(Load().PublicAllocations, r => r.FileDescription == "项目1|王五");
    }

    [Fact]
    public void ReloadUsersAndAllData()
    {
        Open();
        var context = Load();
        context.Users.Single(u => u.UserName == "u3").email = "u3@example.org";
        Submit(context);
        // Button6 reloads the users, so the change made through another context shows in the grid.
        Run("click Button6");
        Assert.Equal("用户数据加载完成！", Text("TextBlock4"));
        Assert.Contains(Rows("DataGrid").Cast<UserProfile>(), u => u.email == "u3@example.org");
        Search("论文", "select km " + Items("km").IndexOf(Year.ToString()));
        Assert.Equal(6, Rows("DataGrid1").Count);
        Run("click Button16");
        Assert.True(Shown("[系统消息] 数据已重新加载！"));
        Search("论文", "select km " + Items("km").IndexOf(Year.ToString()));
        // After the full reload, the same search still finds the same six rows.
        Assert.Equal(6, Rows("DataGrid1").Count);
    }

    // The server stops after the page has loaded: opening an attachment and each mail say that they failed, and the windows close.
    [Fact]
    public void AttachmentAndMailCallsReportAStoppedServer()
    {
        // A server of its own, so stopping it leaves the shared fixture running for the other
        // tests.
        using var server = new ServerFixture();
        Open(server);
        LogIn("u2", "用户2", "1");
        Search("专利", "type Name_TextBox1 ZL001");
        Run("select DataGrid1 0", "press DataGrid1", "select DataGrid 0");
        // The stop runs on a pool thread and is awaited, so every command after it meets a stopped
        // server.
        Task.Run(() => server.App.StopAsync()).Wait();
        Run("select kmmclistbox 0", "press kmmclistbox");
        Run("click MailUserButton", "type InputTextBox 请补充材料。", "click OKButton");
        Run("click Button11", "type InputTextBox 请补充材料。", "click OKButton");
        // No "Error: " line means every failure was handled by the page and none reached the host.
        Assert.DoesNotContain("Error", _output.ToString());
        Assert.True(Shown("[系统消息] 未能下载附件!"));
        // Counts occurrences: the pieces after a split, minus one. Both the user mail and the
        // resource mail must report failure.
        Assert.Equal(2, _output.ToString().Split("MessageBox: [提示] 邮件发送失败！").Length - 1);
        Assert.Empty(SilverlightHost.Windows);
    }
}
