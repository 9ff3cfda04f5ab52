/*
 * Runs once when the application starts, registering all MVC areas and then the URL routes built
 * by RouteConfig.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace Social_Networking_EAD
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
