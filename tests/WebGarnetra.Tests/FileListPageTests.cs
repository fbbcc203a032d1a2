/*
 * Drives the file-list page through a scripted host session. Commands such as click, type, select,
 * press and answer stand for user actions, and the test reads back the captured output, combo
 * items and text boxes. Each test seeds the server's JSON data folder one set at a time, after the
 * constructor has emptied it and cleared the log-in state. Most tests run against the shared
 * server. One test starts its own server so that it can stop that server partway through. The
 * session is created lazily on first use, so a test can set GlobalState before the page loads.
 */
using PluginHost;
using System.Text.Json.Nodes;
using System.Windows;
using System.Windows.Controls;
using Xunit;

namespace WebGarnetra.Tests;

/// <summary>Issue 7: departments and document categories on FileListPage, reached from MainPage's Flgl button.</summary>
public class FileListPageTests : IClassFixture<ServerFixture>, IDisposable
{
    /// <summary>
    /// Gathers everything the host writes, including message boxes; Says searches it.
    /// </summary>
    private readonly StringWriter _output = new StringWriter();
    private readonly string _url, _data;
    /// <summary>
    /// Stays null until Host is first read; the failed-submit test assigns it directly so that it
    /// talks to its own server.
    /// </summary>
    private HostSession _session;

    public FileListPageTests(ServerFixture server)
    {
        // The server fixture is shared across this class, so without this wipe one test's rows
        // would leak into the next.
        _data = Path.Combine(server.Folder, "data");
        if (Directory.Exists(_data)) Directory.Delete(_data, true);
        Directory.CreateDirectory(_data);
        _url = server.Url;
        LogOut();
    }

    // Started in the test itself: xunit puts its own SynchronizationContext on the thread after the constructor.
    private HostSession Host => _session ??= new HostSession(_url, _output);

    // The tests set GlobalState as the log-in would have; this undoes it.
    public void Dispose() => LogOut();

    private static void LogOut()
    {
        GlobalState.IsLogin = false;
        GlobalState.UserName = GlobalState.UserRights = "";
    }

    /// <summary>
    /// Writes one set as a file named after it, e.g. "bms" becomes bms.json. It has to happen
    /// before the page loads or refreshes that set.
    /// </summary>
    private void Seed(string set, string rows) => File.WriteAllText(Path.Combine(_data, set + ".json"), rows);

    private void Run(params string[] commands)
    {
        foreach (string command in commands) Host.Execute(command);
    }

    /// <summary>
    /// A message must make up the whole end of an output line, as in "MessageBox: [title] text".
    /// Removing \r lets Windows line endings match too.
    /// </summary>
    private void Says(string text) => Assert.Contains("] " + text + "\n", _output.ToString().Replace("\r", ""));

    /// <summary>
    /// Every combo item is expected to be a TextBlock; any other item makes the cast throw.
    /// </summary>
    private string[] Items(string combo) => ((ComboBox)Host.Find(combo)).Items.Cast<TextBlock>().Select(t => t.Text).ToArray();

    private string Text(string box) => ((TextBox)Host.Find(box)).Text;

    /// <summary>
    /// Two rows share the same level-one name and the third has only a level-one name. Level-one
    /// lists therefore show two names, and only the first of them has level-two and level-three
    /// children.
    /// </summary>
    private const string Departments = "[{\"ID\":1,\"yj\":\"总部\",\"ej\":\"财务部\",\"sj\":\"会计科\"},"
        + "{\"ID\":2,\"yj\":\"总部\",\"ej\":\"人事部\",\"sj\":\"招聘科\"},{\"ID\":3,\"yj\":\"分部\"}]";

    [Fact]
    public void OpensFromFlglAndListsPublicCategoriesAndTheUsersFolders()
    {
        // Only the personal-folder row that starts with the logged-in user name is listed, with
        // that prefix and its space removed, after the public category's flsm.
        Seed("gyfls", "[{\"ID\":1,\"flsm\":\"GW\",\"flmc\":\"标题|作者\",\"flms\":\"a|b\"}]");
        Seed("grfls", "[{\"ID\":1,\"flsm\":\"zhang 我的资料\"},{\"ID\":2,\"flsm\":\"li 他的资料\"}]");
        GlobalState.IsLogin = true;
        GlobalState.UserName = "zhang";
        Run("click Flgl");
        Assert.IsType<WebMail.Views.FileListPage>(Host.Page);
        Assert.Equal(new[] { "GW", "我的资料" }, Items("RecordList"));
    }

    [Fact]
    public void RefreshFillsTheLevelOneCombosAndEachChoiceTheNextLevel()
    {
        Seed("bms", Departments);
        Run("click Flgl", "click ReloadButton");
        Says("部门列表已刷新！");
        foreach (string combo in new[] { "PrimaryCombo", "Level1Combo", "StatusCombo", "Level3Combo", "GroupCombo" })
            Assert.Equal(new[] { "总部", "分部" }, Items(combo));
        // Order matters, because each selection fills the combo used by the next one: Level1Combo
        // fills Level2Combo, Level3Combo fills OwnerCombo, GroupCombo fills ItemCombo, and
        // ItemCombo fills DetailCombo.
        Run("select Level1Combo 0", "select Level3Combo 0", "select GroupCombo 0", "select ItemCombo 0");
        Assert.Equal(new[] { "财务部", "人事部" }, Items("Level2Combo"));
        Assert.Equal(new[] { "财务部", "人事部" }, Items("OwnerCombo"));
        Assert.Equal(new[] { "会计科" }, Items("DetailCombo"));
    }

    [Fact]
    public void AddsADepartmentOnEachLevelAndRefusesAnEmptyOrTakenName()
    {
        // With no rows seeded, an empty keyword is refused, the first add succeeds, and a repeat
        // of the same name is refused.
        Run("click Flgl", "click SearchButton", "type KeywordBox 总部", "click SearchButton", "click SearchButton");
        Says("一级部门名称不能为空！");
        Says("一级部门添加成功！");
        Says("该一级部门已存在！");
        // No reload happens first, so the level-one add must itself have filled PrimaryCombo.
        Run("select PrimaryCombo 0", "type SecondaryBox 财务部", "click ActionButton", "click ActionButton");
        Says("二级部门添加成功！");
        Says("该二级部门已存在！");
        Run("select Level1Combo 0", "select Level2Combo 0", "click Level1Button", "type Level1Input 会计科", "click Level1Button");
        Says("三级部门名称不能为空！");
        Says("三级部门添加成功！");
        // Opening the page again rebuilds it from the server, which proves the adds were stored.
        Run("click Flgl", "click ReloadButton", "select GroupCombo 0", "select ItemCombo 0");
        Assert.Equal(new[] { "财务部" }, Items("ItemCombo"));
        Assert.Equal(new[] { "会计科" }, Items("DetailCombo"));
    }

    // The server stops after the page has loaded: the new department is reported as not saved, and not as added.
    [Fact]
    public void AddingADepartmentReportsAFailedSubmit()
    {
        // This server is separate from the shared one, so stopping it leaves the other tests
        // untouched; the using statement disposes it and deletes its folder.
        using var server = new ServerFixture();
        _session = new HostSession(server.Url, _output);
        Run("click Flgl");
        // Task.Run moves StopAsync off the test thread, which the Wait is blocking.
        Task.Run(() => server.App.StopAsync()).Wait();
        Run("type KeywordBox 总部", "click SearchButton");
        string said = _output.ToString();
        Assert.Contains("MessageBox: [提示] 操作失败：", said);
        Assert.DoesNotContain("一级部门添加成功！", said);
        Assert.DoesNotContain("Error", said);
    }

    [Fact]
    public void RenamesEachLevelAndClearsLevelsTwoAndThree()
    {
        Seed("bms", Departments);
        Run("click Flgl", "click ReloadButton", "select StatusCombo 0", "type OwnerInput 总公司", "click OwnerSaveButton");
        Says("一级部门修改成功！");
        Run("select Level3Combo 0", "select OwnerCombo 0", "type Level3Input 财会部", "click Level3Button");
        Says("二级部门修改成功！");
        Run("select GroupCombo 0", "select ItemCombo 0", "select DetailCombo 0", "type GroupInput 核算科", "click GroupButton");
        Says("三级部门修改成功！");
        Run("select GroupCombo 0", "select ItemCombo 0", "select DetailCombo 0", "click ItemButton");
        Says("三级部门删除成功！");
        // OwnerCombo index 1 picks the second level-two name under the first level-one department,
        // and that name is the one removed.
        Run("select Level3Combo 0", "select OwnerCombo 1", "click OwnerButton");
        Says("二级部门删除成功！");
        Run("click Flgl", "click ReloadButton", "select GroupCombo 0", "select ItemCombo 0");
        Assert.Equal(new[] { "总公司", "分部" }, Items("GroupCombo"));
        Assert.Equal(new[] { "财会部" }, Items("ItemCombo"));
        // The third-level name was deleted, so the remaining row has no level-three entry to list.
        Assert.Empty(Items("DetailCombo"));
    }

    [Fact]
    public void OnlyTheAdministratorGetsDeleteWhichRemovesALevelOneDepartmentWithAllItsRows()
    {
        Seed("bms", Departments);
        GlobalState.IsLogin = true;
        GlobalState.UserRights = "人员";
        // A non-administrator who opens this area gets only the refusal text, with the content and
        // delete button left collapsed.
        Run("click Flgl", "press LogoImage");
        Assert.Equal("您不是管理员，无权进行此操作！", ((TextBlock)Host.Find("StatusText")).Text);
        Assert.Equal(Visibility.Collapsed, ((Border)Host.Find("ContentBorder")).Visibility);
        Assert.Equal(Visibility.Collapsed, ((Button)Host.Find("StatusButton")).Visibility);

        GlobalState.UserRights = "管理员";
        Run("click Flgl", "press LogoImage");
        Assert.Equal(Visibility.Visible, ((Button)Host.Find("StatusButton")).Visibility);
        // Deleting the first level-one name removes both rows under it, leaving only the one-row
        // department.
        Run("click ReloadButton", "select StatusCombo 0", "click StatusButton");
        Says("一级部门删除成功！");
        Run("click Flgl", "click ReloadButton");
        Assert.Equal(new[] { "分部" }, Items("PrimaryCombo"));
    }

    [Fact]
    public void AddsShowsChangesAndDeletesAPublicCategory()
    {
        // The second tab's add checks its rules in this order: the first two name parts are
        // present, then a description, then no gaps between filled name parts, then no option
        // filled without its name part.
        Run("click Flgl", "select MainTabs 1", "click PrintButton");
        Says("分类名称前两项不能为空！");
        Run("type KeyPart1Box 标题", "type KeyPart3Box 作者", "click PrintButton");
        Says("分类说明不能为空！");
        Run("type EditField6 GW", "type EditField2 年份", "click PrintButton");
        Says("分类名称须按顺序填写，不能跳项！");
        Run("type EditField2", "type EditField1 x", "click PrintButton");
        Says("第三项名称为空时不能填写第三项选项！");
        Run("type KeyPart5Box 日期", "click PrintButton", "click PrintButton");
        Says("分类添加成功！");
        Says("该分类说明已存在！");
        Run("select RecordList 0");
        Assert.Equal("日期", Text("RecordEditField5"));
        // The queued Cancel answers the delete confirmation raised by ImportButton, so the
        // category survives, as the next check of RecordList shows.
        Run("type RecordEditField7 年份", "click ExportButton", "answer Cancel", "click ImportButton");
        Says("分类修改成功！");
        Says("确定要删除该分类吗？");
        Run("click Flgl");
        Assert.Equal(new[] { "GW" }, Items("RecordList"));
        Run("select RecordList 0");
        Assert.Equal("年份", Text("RecordEditField7"));
        // No answer is queued this time, and the delete goes ahead.
        Run("click ImportButton", "click Flgl");
        Says("删除成功！");
        Assert.Empty(Items("RecordList"));
    }

    [Fact]
    public void NamesAndDescriptionsArePackedWithBarsAndUnpackedIntoTheirFields()
    {
        // Names are packed into five bar-separated slots in flmc and descriptions into flms. An
        // empty name stays empty but an empty description becomes one space, e.g. 标题, 作者, 日期 give
        // "标题|作者|日期||".
        Run("click Flgl", "type KeyPart1Box 标题", "type KeyPart2Box 正文标题", "type KeyPart3Box 作者", "type KeyPart5Box 日期",
            "type EditField1 发文日期", "type EditField6 GW", "click PrintButton");
        JsonObject row = JsonNode.Parse(File.ReadAllText(Path.Combine(_data, "gyfls.json")))[0].AsObject();
        Assert.Equal("标题|作者|日期||", (string)row["flmc"]);
        Assert.Equal("正文标题| |发文日期| | ", (string)row["flms"]);
        Run("select RecordList 0");
        // The unpacked description fields may hold that single space, hence Trim before comparing.
        string[] fields = Enumerable.Range(1, 10).Select(i => Text("RecordEditField" + i).Trim()).ToArray();
        Assert.Equal(new[] { "标题", "正文标题", "作者", "", "日期", "发文日期", "", "", "", "" }, fields);
        // Saving with no edits must rewrite exactly the same packed strings.
        Run("click ExportButton");
        row = JsonNode.Parse(File.ReadAllText(Path.Combine(_data, "gyfls.json")))[0].AsObject();
        Assert.Equal("标题|作者|日期||", (string)row["flmc"]);
        Assert.Equal("正文标题| |发文日期| | ", (string)row["flms"]);
    }
}
