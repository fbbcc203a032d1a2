/*
 * Gives the application a typed WebContext whose static Current property obtains the current web
 * context from a container call and casts it.
 */
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Security.Principal;
using System.ServiceModel.DomainServices.Client;
using System.Windows.Controls;
using WebMail.Web;

namespace WebGarnetra
{
    public sealed partial class WebContext : WebContextBase
    {
        public WebContext()
        {
        }

        public new static WebContext Current
        {
            get
            {
                // The explicit cast throws InvalidCastException if the returned object is not a
                // WebContext, and passes a null result through unchanged.
                return (WebContext)ZxbgDomainContext.ZxbgEntityContainer.GetCurrentWebContext(753, 655);
            }
        }
    }
}
