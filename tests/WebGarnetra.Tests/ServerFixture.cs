using Xunit;
using Microsoft.AspNetCore.Builder;
using WebGarnetra.Web;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebGarnetra.Tests;

/// <summary>The server replacement, started in this process on a free port with its folders in a new temporary folder.</summary>
public sealed class ServerFixture : IDisposable
{
    public ServerFixture()
    {
        Folder = Directory.CreateTempSubdirectory("webgarnetra").FullName;
        // Port 0 lets the system pick a free port. The real one is read back from App.Urls after
        // start.
        App = Server.Build(new[]
        {
            "--Port=0", "--DataFolder=" + Path.Combine(Folder, "data"), "--UploadFolder=" + Path.Combine(Folder, "files"),
            "--MailDropFolder=" + Path.Combine(Folder, "mail"),
        });
        App.StartAsync().Wait();
        // Url ends in exactly one '/', so callers append relative paths such as
        // "ClientBin/WebGarnetra.xap".
        Url = App.Urls.First().TrimEnd('/') + "/";
    }

    public WebApplication App { get; }
    public string Folder { get; }
    public string Url { get; }

    public void Dispose()
    {
        App.StopAsync().Wait();
        // Deleted after the stop, when the server holds no file open.
        Directory.Delete(Folder, true);
    }
}
