/*
 * Static forwarders on the nested entity container: they return the current web context, read a
 * stream's position, and set a range control's Maximum; none reads its two int arguments.
 */
namespace WebMail.Web
{
    using System.ServiceModel.DomainServices.Client.ApplicationServices;

    public sealed partial class ZxbgDomainContext
    {
        internal sealed partial class ZxbgEntityContainer
        {
            internal static WebContextBase GetCurrentWebContext(int first, int second)
            {
                return WebContextBase.Current;
            }

            internal static long GetStreamPosition(System.IO.Stream stream, int key1, int key2)
            {
                return stream.Position;
            }

            internal static void SetRangeLimit(System.Windows.Controls.Primitives.RangeBase range, double maximum, int key1, int key2)
            {
                range.Maximum = maximum;
            }
        }
    }
}
