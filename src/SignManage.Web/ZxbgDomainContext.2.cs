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
        }
    }
}
