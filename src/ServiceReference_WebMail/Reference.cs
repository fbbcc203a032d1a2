// The client of WebMailService.asmx (Send, FileDelete, IsFileexcist) on the contract in WebMailServiceSoap.cs.
namespace WebGarnetra.ServiceReference_WebMail
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;

    [MessageContract(IsWrapped = false)]
    public partial class SendRequest
    {
        /// <summary>
        /// Unwrapped message: the body's root element is Send in the tempuri namespace, holding the
        /// seven fields of SendRequestBody.
        /// </summary>
        [MessageBodyMember(Name = "Send", Namespace = "http://tempuri.org/", Order = 0)]
        public SendRequestBody Body;

        public SendRequest() { }

        public SendRequest(SendRequestBody Body) { this.Body = Body; }

        /// <summary>
        /// Append(object) appends nothing for null and the value's ToString text otherwise, e.g. 42
        /// becomes "42".
        /// </summary>
        public static void AppendText(StringBuilder builder, object value, int a, int b) { builder.Append(value); }

        public static void SetFontSize(TextBlock block, double size, int a, int b) { block.FontSize = size; }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class SendRequestBody
    {
        /// <summary>
        /// Order fixes the element sequence from, to, subject, body, smtpServer, userName,
        /// password; any of them left null is omitted from the message rather than sent as nil.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)] public string from;
        [DataMember(EmitDefaultValue = false, Order = 1)] public string to;
        [DataMember(EmitDefaultValue = false, Order = 2)] public string subject;
        [DataMember(EmitDefaultValue = false, Order = 3)] public string body;
        [DataMember(EmitDefaultValue = false, Order = 4)] public string smtpServer;
        [DataMember(EmitDefaultValue = false, Order = 5)] public string userName;
        [DataMember(EmitDefaultValue = false, Order = 6)] public string password;

        /// <summary>
        /// Takes the seven strings in field order; all are strings, so passing two of them in
        /// swapped positions still compiles.
        /// </summary>
        public SendRequestBody(string from, string to, string subject, string body, string smtpServer, string userName, string password)
        {
            this.from = from;
            this.to = to;
            this.subject = subject;
            this.body = body;
            this.smtpServer = smtpServer;
            this.userName = userName;
            this.password = password;
        }

        /// <summary>
        /// ToLower uses the current culture's casing rules; null text throws
        /// NullReferenceException.
        /// </summary>
        public static string ToLowerText(string text, int a, int b) { return text.ToLower(); }
    }

    [MessageContract(IsWrapped = false)]
    public partial class SendResponse
    {
        [MessageBodyMember(Name = "SendResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public SendResponseBody Body;

        /// <summary>
        /// Removes leading and trailing white space only: "  a b " becomes "a b".
        /// </summary>
        public static string TrimText(string text, int a, int b) { return text.Trim(); }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class SendResponseBody
    {
        [DataMember(Order = 0)] public bool SendResult;

        /// <summary>
        /// Keeps empty entries: "a,,b" split on ',' gives "a", "", "b"; a null or empty separator
        /// array splits on white space.
        /// </summary>
        public static string[] SplitText(string text, char[] separators, int a, int b) { return text.Split(separators); }

        /// <summary>
        /// Returns the control's own item collection, so adding to it changes what the control
        /// shows; it cannot be changed while ItemsSource is set.
        /// </summary>
        public static ItemCollection GetItemCollection(ItemsControl control, int a, int b) { return control.Items; }
    }

    [MessageContract(IsWrapped = false)]
    public partial class FileDeleteRequest
    {
        /// <summary>
        /// The body's root element is FileDelete, carrying only the file name.
        /// </summary>
        [MessageBodyMember(Name = "FileDelete", Namespace = "http://tempuri.org/", Order = 0)]
        public FileDeleteRequestBody Body;

        public FileDeleteRequest() { }

        public FileDeleteRequest(FileDeleteRequestBody Body) { this.Body = Body; }

        /// <summary>
        /// A disabled control stops taking user input and focus.
        /// </summary>
        public static void SetControlEnabled(Control control, bool enabled, int a, int b) { control.IsEnabled = enabled; }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class FileDeleteRequestBody
    {
        /// <summary>
        /// A null file name is omitted from the message rather than sent.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)] public string fileName;

        public FileDeleteRequestBody(string fileName) { this.fileName = fileName; }
    }

    [MessageContract(IsWrapped = false)]
    public partial class FileDeleteResponse
    {
        [MessageBodyMember(Name = "FileDeleteResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public FileDeleteResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class FileDeleteResponseBody
    {
        /// <summary>
        /// Unlike the other replies this result is a string; when the reply leaves it out it
        /// deserializes as null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)] public string FileDeleteResult;

        /// <summary>
        /// Convert.ToString turns null into an empty string and anything else into its ToString
        /// text.
        /// </summary>
        public static string ConvertToText(object value, int a, int b) { return Convert.ToString(value); }

        /// <summary>
        /// Returns the start of the last match or -1 if none: ("a.b.c", ".") gives 3; the string
        /// overload compares by current culture.
        /// </summary>
        public static int FindLastIndex(string text, string value, int a, int b) { return text.LastIndexOf(value); }

        public static string GetTextBoxText(TextBox box, int a, int b) { return box.Text; }

        /// <summary>
        /// Tag stores an arbitrary object alongside the element for later lookup.
        /// </summary>
        public static void SetElementTag(FrameworkElement element, object tag, int a, int b) { element.Tag = tag; }
    }

    [MessageContract(IsWrapped = false)]
    public partial class IsFileexcistRequest
    {
        /// <summary>
        /// The root element is IsFileexcist; the name must match the service's operation spelling
        /// exactly.
        /// </summary>
        [MessageBodyMember(Name = "IsFileexcist", Namespace = "http://tempuri.org/", Order = 0)]
        public IsFileexcistRequestBody Body;

        public IsFileexcistRequest() { }

        public IsFileexcistRequest(IsFileexcistRequestBody Body) { this.Body = Body; }

        /// <summary>
        /// Name is the file name with its extension and no folder, e.g. report.pdf.
        /// </summary>
        public static string GetFileSystemName(FileInfo file, int a, int b) { return file.Name; }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class IsFileexcistRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)] public string fileName;

        public IsFileexcistRequestBody(string fileName) { this.fileName = fileName; }
    }

    [MessageContract(IsWrapped = false)]
    public partial class IsFileexcistResponse
    {
        [MessageBodyMember(Name = "IsFileexcistResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public IsFileexcistResponseBody Body;

        /// <summary>
        /// After disposal, further reads on the stream throw ObjectDisposedException.
        /// </summary>
        public static void DisposeStream(Stream stream, int a, int b) { stream.Dispose(); }

        /// <summary>
        /// Null elements count as empty: {"a", null, "b"} gives "ab"; a null array throws
        /// ArgumentNullException.
        /// </summary>
        public static string JoinStrings(string[] values, int a, int b) { return string.Concat(values); }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class IsFileexcistResponseBody
    {
        /// <summary>
        /// Filled from the reply and returned through IsFileexcistCompletedEventArgs.Result.
        /// </summary>
        [DataMember(Order = 0)] public bool IsFileexcistResult;

        public static void SetTextBlockText(TextBlock block, string text, int a, int b) { block.Text = text; }
    }

    public partial class SendCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public SendCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) { this.results = results; }

        /// <summary>
        /// Rethrows the call's error, or InvalidOperationException if cancelled, before reading
        /// results[0]; only a successful reply reaches the cast.
        /// </summary>
        public bool Result { get { base.RaiseExceptionIfNecessary(); return (bool)this.results[0]; } }
    }

    public partial class FileDeleteCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public FileDeleteCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) { this.results = results; }

        /// <summary>
        /// May be null when the reply omitted the string, as FileDeleteResult's deserialization
        /// allows.
        /// </summary>
        public string Result { get { base.RaiseExceptionIfNecessary(); return (string)this.results[0]; } }

        /// <summary>
        /// Ordinal, case-sensitive comparison; null and an empty string count as different.
        /// </summary>
        public static bool AreDifferent(string x, string y, int a, int b) { return x != y; }
    }

    public partial class IsFileexcistCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public IsFileexcistCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) { this.results = results; }

        public bool Result { get { base.RaiseExceptionIfNecessary(); return (bool)this.results[0]; } }
    }

    public partial class WebMailServiceSoapClient : ClientBase<WebMailServiceSoap>
    {
        /// <summary>
        /// Resolves the endpoint one folder up from the URI the application was loaded from; needs
        /// Application.Current to exist when constructed.
        /// </summary>
        public WebMailServiceSoapClient()
            : this(new BasicHttpBinding(), new EndpointAddress(new Uri(Application.Current.Host.Source, "../WebMailService.asmx"))) { }

        public WebMailServiceSoapClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        /// <summary>
        /// SelectedIndex is -1 when no item is selected.
        /// </summary>
        public static int GetSelectedIndex(System.Windows.Controls.Primitives.Selector selector, int a, int b) { return selector.SelectedIndex; }

        /// <summary>
        /// File is null until the user has picked a file in the dialog.
        /// </summary>
        public static FileInfo GetSelectedFile(OpenFileDialog dialog, int a, int b) { return dialog.File; }

        /// <summary>
        /// Each event fires once per matching Async call, on the synchronization context that made
        /// the call; the user state is always null, so handlers cannot tell overlapping calls of
        /// one operation apart.
        /// </summary>
        public event EventHandler<SendCompletedEventArgs> SendCompleted;

        public event EventHandler<FileDeleteCompletedEventArgs> FileDeleteCompleted;

        public event EventHandler<IsFileexcistCompletedEventArgs> IsFileexcistCompleted;

        /// <summary>
        /// Builds the request body from the seven strings in the same order and starts the
        /// Begin/End pair through InvokeAsync.
        /// </summary>
        public void SendAsync(string from, string to, string subject, string body, string smtpServer, string userName, string password)
        {
            SendRequest request = new SendRequest(new SendRequestBody(from, to, subject, body, smtpServer, userName, password));
            base.InvokeAsync(this.OnBeginSend, new object[] { request }, this.OnEndSend, this.OnSendCompleted, null);
        }

        private IAsyncResult OnBeginSend(object[] inValues, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSend((SendRequest)inValues[0], callback, asyncState);
        }

        private object[] OnEndSend(IAsyncResult result)
        {
            // A fault from EndSend is caught by InvokeAsync and reported as the event's Error,
            // leaving Result to rethrow it.
            return new object[] { base.Channel.EndSend(result).Body.SendResult };
        }

        private void OnSendCompleted(object state)
        {
            InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
            this.SendCompleted?.Invoke(this, new SendCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        public void FileDeleteAsync(string fileName)
        {
            // Same flow as SendAsync, with the file name as the only field.
            FileDeleteRequest request = new FileDeleteRequest(new FileDeleteRequestBody(fileName));
            base.InvokeAsync(this.OnBeginFileDelete, new object[] { request }, this.OnEndFileDelete, this.OnFileDeleteCompleted, null);
        }

        private IAsyncResult OnBeginFileDelete(object[] inValues, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginFileDelete((FileDeleteRequest)inValues[0], callback, asyncState);
        }

        private object[] OnEndFileDelete(IAsyncResult result)
        {
            // Carries the service's string reply unchanged into results[0].
            return new object[] { base.Channel.EndFileDelete(result).Body.FileDeleteResult };
        }

        private void OnFileDeleteCompleted(object state)
        {
            InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
            this.FileDeleteCompleted?.Invoke(this, new FileDeleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        public void IsFileexcistAsync(string fileName)
        {
            IsFileexcistRequest request = new IsFileexcistRequest(new IsFileexcistRequestBody(fileName));
            // Starts OnBeginIsFileexcist, then OnEndIsFileexcist, then OnIsFileexcistCompleted, in
            // that order.
            base.InvokeAsync(this.OnBeginIsFileexcist, new object[] { request }, this.OnEndIsFileexcist, this.OnIsFileexcistCompleted, null);
        }

        private IAsyncResult OnBeginIsFileexcist(object[] inValues, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginIsFileexcist((IsFileexcistRequest)inValues[0], callback, asyncState);
        }

        private object[] OnEndIsFileexcist(IAsyncResult result)
        {
            // The bool answer becomes results[0], read back by the event's Result.
            return new object[] { base.Channel.EndIsFileexcist(result).Body.IsFileexcistResult };
        }

        private void OnIsFileexcistCompleted(object state)
        {
            InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
            // With no subscriber the answer is dropped.
            this.IsFileexcistCompleted?.Invoke(this, new IsFileexcistCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
}
