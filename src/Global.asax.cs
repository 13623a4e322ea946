/*
 * Maps the default controller/action/id route, falling back to Home/Index, then makes sure the
 * SQLite database and its tables exist at startup.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using AirlineReservation.Models;

namespace AirlineReservation
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            new Database1Entities().Database.EnsureCreated();
        }
    }
}
