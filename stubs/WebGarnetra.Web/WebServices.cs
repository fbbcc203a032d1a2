// Replacement of the product's web services: WebMailService.asmx (Send, FileDelete, IsFileexcist)
// and WebService1.asmx (Upload) through SoapCore; Service1.svc (ActionUpload), whose client speaks WCF's binary message
// encoding, through that encoder; the uploaded files under /Files/.
using System.Net.Mail;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using Microsoft.Extensions.FileProviders;
using SoapCore;

namespace WebGarnetra.Web;

[ServiceContract(Namespace = "http://tempuri.org/")]
public interface IWebMailService
{
    [OperationContract] bool Send(string from, string to, string subject, string body, string smtpServer, string userName, string password);
    [OperationContract] string FileDelete(string fileName);
    [OperationContract] bool IsFileexcist(string fileName);
}

[ServiceContract(Namespace = "http://tempuri.org/")]
public interface IWebService1
{
    [OperationContract] bool Upload(string fileName, long offset, byte[] data);
}

public sealed class WebMailService(ServerSettings settings) : IWebMailService
{
    /// <summary>FileDelete's answer on success: the client compares the answer with this text.</summary>
    public const string FileDeleteSuccess = "删除成功！";
    public const string FileDeleteFailure = "删除失败：文件不存在！";

    /// <summary>Hands the mail to SMTP delivery into the mail drop; the SMTP server, account and password are not needed there.</summary>
    public bool Send(string from, string to, string subject, string body, string smtpServer, string userName, string password)
    {
        try
        {
            using var smtp = new SmtpClient
            {
                DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory,
                PickupDirectoryLocation = Directory.CreateDirectory(settings.MailDropFolder).FullName,
            };
            smtp.Send(new MailMessage(from, to, subject, body));
            return true;
        }
        catch (Exception e) when (e is ArgumentException or FormatException or SmtpException)
        {
            return false;
        }
    }

    public string FileDelete(string fileName)
    {
        string path = UploadedFile(settings, fileName);
        if (!File.Exists(path)) return FileDeleteFailure;
        File.Delete(path);
        return FileDeleteSuccess;
    }

    public bool IsFileexcist(string fileName) => File.Exists(UploadedFile(settings, fileName));

    /// <summary>The file of that name in the upload folder: only the name counts, so no other folder is reached.</summary>
    public static string UploadedFile(ServerSettings settings, string fileName) =>
        Path.Combine(Directory.CreateDirectory(settings.UploadFolder).FullName, Path.GetFileName(fileName));
}

public sealed class WebService1(ServerSettings settings) : IWebService1
{
    /// <summary>Writes the chunk at its offset in the file, which it creates if needed.</summary>
    public bool Upload(string fileName, long offset, byte[] data)
    {
        try
        {
            using var file = new FileStream(WebMailService.UploadedFile(settings, fileName), FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);
            file.Position = offset;
            file.Write(data);
            return true;
        }
        catch (IOException)
        {
            return false;
        }
    }
}

public static class WebServices
{
    private static readonly MessageEncoder BinaryEncoder = CreateBinaryEncoder();

    public static IServiceCollection AddWebServices(this IServiceCollection services) =>
        services.AddSoapCore().AddSingleton<WebMailService>().AddSingleton<WebService1>();

    public static WebApplication MapWebServices(this WebApplication app)
    {
        var settings = app.Services.GetRequiredService<ServerSettings>();
        IEndpointRouteBuilder routes = app;
        routes.UseSoapEndpoint<WebMailService>("/WebMailService.asmx", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
        routes.UseSoapEndpoint<WebService1>("/WebService1.asmx", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
        routes.MapPost("/Service1.svc", context => ActionUpload(context, settings));
        app.UseStaticFiles(new StaticFileOptions
        {
            FileProvider = new PhysicalFileProvider(Directory.CreateDirectory(settings.UploadFolder).FullName),
            RequestPath = "/Files",
            ServeUnknownFileTypes = true,
        });
        return app;
    }

    /// <summary>Service1.ActionUpload(fileName, fileData, isAppend): creates the file in the upload folder, or appends to it.</summary>
    private static async Task ActionUpload(HttpContext context, ServerSettings settings)
    {
        var received = new MemoryStream();
        await context.Request.Body.CopyToAsync(received);
        received.Position = 0;
        Message request = BinaryEncoder.ReadMessage(received, int.MaxValue, context.Request.ContentType);
        using (XmlDictionaryReader body = request.GetReaderAtBodyContents())
        {
            body.ReadStartElement("ActionUpload", "");
            string fileName = body.ReadElementContentAsString();
            byte[] fileData = body.ReadElementContentAsBase64();
            bool isAppend = body.ReadElementContentAsBoolean();
            using var file = new FileStream(WebMailService.UploadedFile(settings, fileName), isAppend ? FileMode.Append : FileMode.Create);
            file.Write(fileData);
        }
        Message reply = Message.CreateMessage(request.Version, "urn:Service1/ActionUploadResponse", XmlReader.Create(new StringReader("<ActionUploadResponse/>")));
        reply.Headers.RelatesTo = request.Headers.MessageId;
        var sent = new MemoryStream();
        BinaryEncoder.WriteMessage(reply, sent);
        context.Response.ContentType = BinaryEncoder.ContentType;
        await context.Response.Body.WriteAsync(sent.ToArray());
    }

    private static MessageEncoder CreateBinaryEncoder()
    {
        var element = new BinaryMessageEncodingBindingElement();
        XmlDictionaryReaderQuotas.Max.CopyTo(element.ReaderQuotas);
        return element.CreateMessageEncoderFactory().Encoder;
    }
}
