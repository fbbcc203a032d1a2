/*
 * Exercises each service operation through the client's generated proxies against the shared test
 * server. Every test installs the dispatcher and sets the Application source, starts one or more
 * asynchronous calls and pumps the dispatcher until idle. It then checks the values the Completed
 * handlers collected. The server's side effects are read straight from the fixture's upload and
 * mail folders and, for one file, over HTTP.
 */
using System.Windows;
using System.Windows.Threading;
using WebGarnetra.ServiceReference1;
using WebGarnetra.ServiceReference2;
using WebGarnetra.ServiceReference_WebMail;
using WebGarnetra.Web;
using Xunit;

namespace WebGarnetra.Tests;

/// <summary>Each operation through the client's proxy against the server replacement, completing on the UI thread.</summary>
public sealed class ServiceTests(ServerFixture fixture) : IClassFixture<ServerFixture>
{
    /// <summary>
    /// Matches the UploadFolder the fixture passes to the server.
    /// </summary>
    private string Uploaded(string name) => Path.Combine(fixture.Folder, "files", name);

    // The client's UI thread, with the plug-in's Source under ClientBin as in the browser.
    private void StartClient()
    {
        Dispatcher.Install();
        new Application().Host.Source = new Uri(fixture.Url + "ClientBin/WebGarnetra.xap");
    }

    [Fact]
    public void ActionUploadPiecesMakeTheWholeFile()
    {
        StartClient();
        var client = new Service1Client();
        var states = new List<object>();
        // The handler checks that completions run on the dispatcher thread. The second piece is
        // sent only from inside the first completion, so the pieces reach the server in order.
        client.ActionUploadCompleted += (sender, e) =>
        {
            Assert.Null(e.Error);
            Assert.True(Dispatcher.Current.CheckAccess());
            states.Add(e.UserState);
            if (states.Count == 1) ((Service1Client)sender).ActionUploadAsync("photo.jpg", new byte[] { 3, 4 }, true, "second");
        };
        client.ActionUploadAsync("photo.jpg", new byte[] { 1, 2 }, false, "first");
        // One pump is enough for both calls, because the chained call is queued while the pump is
        // still running.
        Dispatcher.Current.RunUntilIdle();
        Assert.Equal(new object[] { "first", "second" }, states);
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(Uploaded("photo.jpg")));
        // The uploaded file must also be served under Files/. Asking for 8 bytes makes any extra
        // trailing content show up, since ReadBytes returns only what the stream holds.
        using var served = new HttpClient().Send(new HttpRequestMessage(HttpMethod.Get, fixture.Url + "Files/photo.jpg"));
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, new BinaryReader(served.Content.ReadAsStream()).ReadBytes(8));
    }

    [Fact]
    public void UploadWritesEachChunkAtItsOffset()
    {
        StartClient();
        var client = new WebService1SoapClient();
        var results = new List<bool>();
        client.UploadCompleted += (sender, e) => results.Add(e.Result);
        // The later chunk is sent first, so "abcdef" shows each write lands at its offset and not
        // in arrival order.
        client.UploadAsync("doc.txt", 3, "def"u8.ToArray());
        client.UploadAsync("doc.txt", 0, "abc"u8.ToArray());
        Dispatcher.Current.RunUntilIdle();
        Assert.Equal(new[] { true, true }, results);
        Assert.Equal("abcdef", File.ReadAllText(Uploaded("doc.txt")));
    }

    [Fact]
    public void SendLeavesTheMailInTheMailDrop()
    {
        StartClient();
        var client = new WebMailServiceSoapClient();
        bool? result = null;
        client.SendCompleted += (sender, e) => result = e.Result;
        client.SendAsync("office@example.com", "user@example.com", "Password", "Your password is 123", "smtp", "account", "secret");
        Dispatcher.Current.RunUntilIdle();
        Assert.True(result);
        // The fixture sets a MailDropFolder, so the message is written there as a single file
        // whose headers and body can be read.
        string mail = File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(fixture.Folder, "mail"))));
        Assert.Contains("From: office@example.com", mail);
        Assert.Contains("To: user@example.com", mail);
        Assert.Contains("Subject: Password", mail);
        Assert.Contains("Your password is 123", mail);
    }

    [Fact]
    public void FileDeleteRemovesTheFileAndAnswersSuccessOnlyThen()
    {
        StartClient();
        // The upload folder may not exist before the first upload, and CreateDirectory does
        // nothing when it does.
        Directory.CreateDirectory(Path.GetDirectoryName(Uploaded("old.doc")));
        File.WriteAllText(Uploaded("old.doc"), "x");
        var client = new WebMailServiceSoapClient();
        var answers = new List<string>();
        client.FileDeleteCompleted += (sender, e) => answers.Add(e.Result);
        client.FileDeleteAsync("old.doc");
        Dispatcher.Current.RunUntilIdle();
        // The file is already gone, so this second answer must differ from the success value.
        client.FileDeleteAsync("old.doc");
        Dispatcher.Current.RunUntilIdle();
        Assert.False(File.Exists(Uploaded("old.doc")));
        Assert.Equal(WebMailService.FileDeleteSuccess, answers[0]);
        Assert.NotEqual(WebMailService.FileDeleteSuccess, answers[1]);
    }

    [Fact]
    public void IsFileexcistAnswersWhetherTheFileWasUploaded()
    {
        StartClient();
        Directory.CreateDirectory(Path.GetDirectoryName(Uploaded("here.doc")));
        File.WriteAllText(Uploaded("here.doc"), "x");
        var client = new WebMailServiceSoapClient();
        var answers = new List<bool>();
        client.IsFileexcistCompleted += (sender, e) => answers.Add(e.Result);
        client.IsFileexcistAsync("here.doc");
        Dispatcher.Current.RunUntilIdle();
        client.IsFileexcistAsync("missing.doc");
        Dispatcher.Current.RunUntilIdle();
        Assert.Equal(new[] { true, false }, answers);
    }
}
