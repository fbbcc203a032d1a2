// Replacement of WebGarnetra's web server: it serves what the client calls, on 127.0.0.1.
// Settings (command line --Name=value, or environment WEBGARNETRA_Name): Port, DataFolder, UploadFolder, MailDropFolder.
namespace WebGarnetra.Web;

public sealed class ServerSettings
{
    public int Port { get; set; } = 5080;
    public string DataFolder { get; set; } = "App_Data";
    public string UploadFolder { get; set; } = "Files";
    public string MailDropFolder { get; set; } = "MailDrop";
}

public static class Server
{
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Configuration.AddEnvironmentVariables("WEBGARNETRA_");
        var settings = builder.Configuration.Get<ServerSettings>() ?? new ServerSettings();
        builder.WebHost.UseUrls($"http://127.0.0.1:{settings.Port}");
        builder.Services.AddSingleton(settings);
        builder.Services.AddWebServices();
        var app = builder.Build().MapWebServices();
        ZxbgDomainService.Map(app);
        return app;
    }

    public static void Main(string[] args) => Build(args).Run();
}
