// The client of Service1.svc (ActionUpload, binary message encoding) on the contract in Service1.cs.
namespace WebGarnetra.ServiceReference2
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Windows;

    public partial class Service1Client : ClientBase<Service1>
    {
        /// <summary>
        /// Binary message encoding over plain HTTP, so the service endpoint must use the same
        /// encoding; the address is resolved one folder up from the application's source, like the
        /// other clients.
        /// </summary>
        public Service1Client()
            : this(new CustomBinding(new BinaryMessageEncodingBindingElement(), new HttpTransportBindingElement()),
                   new EndpointAddress(new Uri(Application.Current.Host.Source, "../Service1.svc"))) { }

        public Service1Client(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public event EventHandler<AsyncCompletedEventArgs> ActionUploadCompleted;

        public void ActionUploadAsync(string fileName, byte[] fileData, bool isAppend, object userState)
        {
            // The arguments are packed as name, data, append flag; OnBeginActionUpload unpacks
            // them by those indexes, and the user state is passed through to the event.
            base.InvokeAsync(this.OnBeginActionUpload, new object[] { fileName, fileData, isAppend }, this.OnEndActionUpload, this.OnActionUploadCompleted, userState);
        }

        private IAsyncResult OnBeginActionUpload(object[] inValues, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginActionUpload((string)inValues[0], (byte[])inValues[1], (bool)inValues[2], callback, asyncState);
        }

        private object[] OnEndActionUpload(IAsyncResult result)
        {
            // The operation returns nothing, but ending it still surfaces a fault, which
            // InvokeAsync reports as the event's Error.
            base.Channel.EndActionUpload(result);
            return null;
        }

        private void OnActionUploadCompleted(object state)
        {
            InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
            // Plain AsyncCompletedEventArgs: handlers learn only success, error, cancellation and
            // their own state.
            this.ActionUploadCompleted?.Invoke(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
        }
    }
}
