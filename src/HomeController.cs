/*
 * Serves the airline site's pages and AJAX endpoints. It handles admin login and flight-schedule
 * add, edit, delete and search, handing the data work to AdminData and FlightsDAL and reading
 * lists through the shared airlineContext. Login sets Session["validity"], and the
 * schedule-changing POST actions check it, so a successful login must come before any of them. The
 * JSON search endpoints do not check it.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Microsoft.EntityFrameworkCore;
using AirlineReservation.Models;

namespace AirlineReservation.Controllers
{
    public class HomeController : Controller
    {
        /// <summary>
        /// One context per controller instance. ASP.NET MVC builds a controller per request, so
        /// this context lives for one request and is released in Dispose.
        /// </summary>
        public Database1Entities airlineContext = new Database1Entities();
        //Home Page
        public ActionResult Index()
        {
            ViewBag.user = "";
            return View();
        }
        public ActionResult Logout()
        {
            // Both branches end the session; they differ only in redirecting to Index when a name
            // was stored, or to LoginError when none was.
            if(Session["name"] != null)
            {
                Session.Abandon();
                ViewBag.user = Session["name"];
                return Redirect("Index");
            }
            else
            {
                Session.Abandon();
                ViewBag.user = Session["name"];
                return Redirect("LoginError");
            }
            
            
        
        }
        public ActionResult Index_1()
        {
            ViewBag.user = "new user";
            return View();
        }

        public ActionResult Index_2()
        {
            ViewBag.user = "new user";
            return View();
        }
        
        public ActionResult Index_3()
        {
            ViewBag.user = "new user";
            return View();
        }

        //Login Error
        public ActionResult LoginError()
        {
            ViewBag.user = "new user";
            return View();
        }

       
        
        public ActionResult AdminPannel()
        {
            ViewBag.user = "new user";
            ViewBag.message = "WellCome Please Enter Your Credentials";
            return View();
        }

        public ActionResult AdminMain()
        {
            return View();
        }

        public ActionResult ManageFlightSchedule()
        {

            ViewBag.error = " ManageFlightSchedule";
            return View();
        }
        public ActionResult ViewSchedules()
        {

            return View(airlineContext.flightSchedules.ToList());
        }

        public JsonResult ViewScheduleByJson()
        {
            // AllowGet is required because MVC's Json refuses GET requests by default, and this
            // endpoint is fetched with GET.
            return Json(airlineContext.flightSchedules.ToList(),JsonRequestBehavior.AllowGet);


         }

        [HttpPost]
        public ActionResult save()
        {
            // Without a login, the save still runs when the admins table is empty; once any admin
            // exists, a session from Login is needed.
            if (Session["validity"] == null && airlineContext.admins.Any()) return View("LoginError");
            AdminData admin = new AdminData();
            string user = Request["username"];
            string pass = Request["password"];
            Session["name"] = user;
            // AdminData.Save's boolean picks the view: true renders View1, false renders MyPage.
            if (admin.Save(user,pass))
            {
                return View("View1");
            }
            else
            {
                return View("MyPage");
            }
        }

        [HttpPost]
        public ActionResult ConfirmSchedule()
        {
            // Session["validity"] is only ever set by a successful Login, so a new or abandoned
            // session lands on LoginError.
            if (Session["validity"] == null) return View("LoginError");
            FlightsDAL flightupdate = new FlightsDAL();
            string flightid = Request["flightid"];
            string flightcode = Request["flightcode"];
            string areacode = Request["areacode"];
            string departureTime = Request["departureTime"];
            string arrivalTime = Request["arrivalTime"];
            string destination = Request["destination"];
            airlineContext.SaveChanges();
            try
            {

                // Any exception from the update, such as a bad id or time string, falls to the
                // catch. The catch re-renders the full schedule list instead of the management
                // page.
                flightupdate.UpdateSchedule(flightid, flightcode, areacode, departureTime, arrivalTime, destination);
                return View("ManageFlightSchedule");

            }
            catch
            {
                return View("ViewSchedules",flightupdate.ViewAllSchedules());
            }
           
            

        }
      
        public ActionResult EditSchedule(int id)
        {
            // Find returns null when no row has this key, so the view receives a null model.
            return View(airlineContext.flightSchedules.Find(id));
        }
        [HttpPost]
        public ActionResult DeleteSchedule(int id)
        {
            if (Session["validity"] == null) return View("LoginError");
            FlightsDAL Fscheduledelete = new FlightsDAL();
            try
            {
                Fscheduledelete.DeleteSchedule(id);
                // After a successful delete, the list is reloaded through FlightsDAL and shown in
                // the ViewSchedules view. A failure renders the DeleteSchedule view with no model.
                return View("ViewSchedules",Fscheduledelete.ViewAllSchedules());
            }
            catch
            {
                return View();
            }

        }
        public JsonResult SearchByAreaCode()
        {
            FlightsDAL search = new FlightsDAL();
            string areaCode = Request["areaCode"];
            // Holds the request thread for one second before the JSON is built. The same pause
            // appears in SearchByFlightCode and GetAdmins.
            System.Threading.Thread.Sleep(1000);
            return Json(search.GetSchedulesByAreaCode(areaCode), JsonRequestBehavior.AllowGet);

        }
        public JsonResult SearchByFlightCode()
        {
            FlightsDAL search = new FlightsDAL();
            string flightCode = Request["flightCode"];
            System.Threading.Thread.Sleep(1000);
            return Json(search.GetSchedulesByFlightCode(flightCode), JsonRequestBehavior.AllowGet);

        }


         
       [HttpPost]
       public ActionResult ViewSpecific()
       {
          
           FlightsDAL search = new FlightsDAL();
           // A missing or non-numeric value leaves id at 0; for example, "abc" searches for
           // schedule 0.
           int.TryParse(Request["specific"], out int id);
           flightSchedule result = search.GetSchedules(id);
            
           
           // Both branches hand the lookup result to ViewBag. A miss renders the ViewSchedules
           // view, and a hit renders this action's own view, each with the full schedule list as
           // model.
           if(result == null)
           {
               ViewBag.searchedContent = result;
               return View("ViewSchedules",airlineContext.flightSchedules.ToList());
           }
           ViewBag.searchedContent = result;
           return View(airlineContext.flightSchedules.ToList());
       }

        
         [HttpPost]
        public ActionResult Login()
          {
             
              string n = Request["name"];
              string p = Request["password"];
              AdminData a = new AdminData();
              try
              {
                  bool check = a.Login(n, p);
                  if (check)
                  {

                      Session["name"] = n;
                      // The flag that the guarded POST actions test; it lasts until the session
                      // ends or Logout abandons it.
                      Session["validity"] = true;
                      
                      return View("AdminMain");
                     
                  }

                  else
                  {
                  
                      // If the name field is absent, n is null and ToUpper throws inside the try,
                      // so the catch's generic message is shown instead.
                      ViewBag.message = "Some Information Is Wrong Mr. "+n.ToUpper();
                      return View("AdminPannel");
                  }


              }
              catch
              {
                 

                  ViewBag.message = "Some Information Is Wrong  ";
                  return View("AdminPannel");
              }
           
         }
         [HttpPost]
        public ActionResult AddFilghtSchedule()
        {
            if (Session["validity"] == null) return View("LoginError");

            string flightcode = Request["flightcode"];
            string areacode = Request["areacode"];
            string departueTime = Request["departureTime"];
            string arrivalTime = Request["arrivalTime"];
            string destination = Request["destination"];
            flightSchedule flight = new flightSchedule();
            FlightsDAL flightRecord = new FlightsDAL();
            try
            {
                // The model below is filled only after AddSchedule returns without throwing. It
                // carries the submitted strings for the confirmation view but no flight id.
                flightRecord.AddSchedule(flightcode,areacode,departueTime,arrivalTime,destination);
                flight.areacode = areacode;
                flight.departueTime = departueTime;
                flight.arrivalTime = arrivalTime;
                flight.destination = destination;
                flight.flightcode = flightcode;

                return View("ConfirmSchedule",flight);

            }
            catch
            {
                // Any failure in AddSchedule returns to the management page with the same error
                // marker that ManageFlightSchedule sets.
                ViewBag.error = " ManageFlightSchedule";
                return View("ManageFlightSchedule");
            }
            


        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the context only on an explicit dispose, not on a finalizer call, then lets
            // the base Controller release its own resources.
            if (disposing) airlineContext.Dispose();
            base.Dispose(disposing);
        }
       public JsonResult GetAdmins()
         {
             string n = Request["n"];
             AdminData adm = new AdminData();
             try
             {
                 // CheckUsername's boolean is sent as JSON. If it throws, an empty string is
                 // returned, so callers must handle a value that is neither true nor false.
                 bool result = adm.CheckUsername(n);
                 System.Threading.Thread.Sleep(1000);
                 return Json(result,JsonRequestBehavior.AllowGet);
             }
             catch
             {
                 return Json("", JsonRequestBehavior.AllowGet);
             }


         }
        





    }


}
