// The client of WebService1.asmx (Upload: a file written in chunks at their offsets).
namespace WebGarnetra.ServiceReference1
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Windows;

    /// <summary>
    /// Begin/End contract for the SOAP endpoint; ConfigurationName is the key a client
    /// configuration entry would use to match it.
    /// </summary>
    [ServiceContract(ConfigurationName = "ServiceReference1.WebService1Soap")]
    public interface WebService1Soap
    {
        /// <summary>
        /// AsyncPattern pairs this with EndUpload as one Upload operation; the Action must match
        /// the service's SOAP action, and ReplyAction * accepts any reply action.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/Upload", ReplyAction = "*")]
        IAsyncResult BeginUpload(UploadRequest request, AsyncCallback callback, object asyncState);

        UploadResponse EndUpload(IAsyncResult result);
    }

    [MessageContract(IsWrapped = false)]
    public partial class UploadRequest
    {
        /// <summary>
        /// Unwrapped contract: the body's root element is Upload in the tempuri namespace, so the
        /// service sees the three fields inside it.
        /// </summary>
        [MessageBodyMember(Name = "Upload", Namespace = "http://tempuri.org/", Order = 0)]
        public UploadRequestBody Body;

        public UploadRequest() { }

        public UploadRequest(UploadRequestBody Body) { this.Body = Body; }

        /// <summary>
        /// Substring throws ArgumentOutOfRangeException when start plus length runs past the end;
        /// ("abcdef", 2, 3) gives "cde".
        /// </summary>
        public static string ExtractSubstring(string text, int start, int length, int a, int b) { return text.Substring(start, length); }

        public static void SetItemsSource(System.Windows.Controls.DataGrid grid, System.Collections.IEnumerable source, int a, int b) { grid.ItemsSource = source; }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class UploadRequestBody
    {
        /// <summary>
        /// Order fixes the element sequence fileName, offset, data; a null fileName or data is left
        /// out, while offset is always sent, even when 0.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)] public string fileName;
        [DataMember(Order = 1)] public long offset;
        [DataMember(EmitDefaultValue = false, Order = 2)] public byte[] data;

        public UploadRequestBody(string fileName, long offset, byte[] data)
        {
            this.fileName = fileName;
            this.offset = offset;
            this.data = data;
        }

        /// <summary>
        /// Returns how many bytes were read, which may be fewer than count and is 0 at the end of
        /// the stream.
        /// </summary>
        public static int ReadChunk(Stream stream, byte[] buffer, int offset, int count, int a, int b) { return stream.Read(buffer, offset, count); }
    }

    [MessageContract(IsWrapped = false)]
    public partial class UploadResponse
    {
        [MessageBodyMember(Name = "UploadResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public UploadResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class UploadResponseBody
    {
        [DataMember(Order = 0)] public bool UploadResult;
    }

    public partial class UploadCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public UploadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) { this.results = results; }

        /// <summary>
        /// Rethrows the call's error wrapped in TargetInvocationException, or
        /// InvalidOperationException if cancelled, before results is read, so only a successful
        /// reply reaches the cast.
        /// </summary>
        public bool Result { get { base.RaiseExceptionIfNecessary(); return (bool)this.results[0]; } }

        public static string ConcatObjects(object x, object y, int a, int b) { return string.Concat(x, y); }
    }

    // The client calls no HelloWorld: only the pages' helper lives here.
    public partial class HelloWorldCompletedEventArgs
    {
        public static string SubstringFrom(string text, int start, int a, int b) { return text.Substring(start); }
    }

    public partial class WebService1SoapClient : ClientBase<WebService1Soap>
    {
        /// <summary>
        /// Resolves the endpoint one folder up from the URI the application was loaded from: a
        /// package in ClientBin yields WebService1.asmx in ClientBin's parent folder.
        /// </summary>
        public WebService1SoapClient()
            : this(new BasicHttpBinding(), new EndpointAddress(new Uri(Application.Current.Host.Source, "../WebService1.asmx"))) { }

        public WebService1SoapClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public event EventHandler<UploadCompletedEventArgs> UploadCompleted;

        /// <summary>
        /// Runs OnBeginUpload, then OnEndUpload when the reply arrives, then OnUploadCompleted on
        /// the caller's synchronization context; the null user state means overlapping uploads
        /// cannot be told apart in the handler.
        /// </summary>
        public void UploadAsync(string fileName, long offset, byte[] data)
        {
            UploadRequest request = new UploadRequest(new UploadRequestBody(fileName, offset, data));
            base.InvokeAsync(this.OnBeginUpload, new object[] { request }, this.OnEndUpload, this.OnUploadCompleted, null);
        }

        private IAsyncResult OnBeginUpload(object[] inValues, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpload((UploadRequest)inValues[0], callback, asyncState);
        }

        private object[] OnEndUpload(IAsyncResult result)
        {
            // A fault thrown by EndUpload is caught by InvokeAsync and surfaces as the event's
            // Error instead.
            return new object[] { base.Channel.EndUpload(result).Body.UploadResult };
        }

        private void OnUploadCompleted(object state)
        {
            InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
            // With no subscriber the result is dropped.
            this.UploadCompleted?.Invoke(this, new UploadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        /// <summary>
        /// Length throws NotSupportedException on a stream that cannot seek.
        /// </summary>
        public static long GetStreamLength(Stream stream, int a, int b) { return stream.Length; }
    }
}
