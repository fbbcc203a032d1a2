/*
 * Static forwarders that give an open-file dialog its filter and cap an HTTP transport's maximum
 * received message size; neither reads its int keys.
 */
namespace WebMail.Web
{
    public sealed partial class UserMessage
    {
        internal static void SetFileFilter(System.Windows.Controls.OpenFileDialog dialog, string filter, int key1, int key2)
        {
            dialog.Filter = filter;
        }

        internal static void SetMaxMessageSize(System.ServiceModel.Channels.HttpTransportBindingElement transport, long size, int key1, int key2)
        {
            transport.MaxReceivedMessageSize = size;
        }
    }
}
