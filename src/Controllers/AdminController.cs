/*
 * Lets a signed-in session remove a user account by email through two JSON endpoints. delete only
 * reports whether an account with that email exists, and confirmDelete actually removes it. Both
 * take the email from the request and answer with true or false.
 */
using Social_Networking_EAD.Models;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Social_Networking_EAD.Controllers
{
    public class AdminController : Controller
    {
        private UserEntities db = new UserEntities();
        // GET: Admin
        public ActionResult admin()
        {
            return View();
        }

        public JsonResult delete()
        {
            string email = Request["email"];
            if((db.userTables.Find(email)==null))
            return Json(false, JsonRequestBehavior.AllowGet);

            return Json(true, JsonRequestBehavior.AllowGet);
        }

        public JsonResult confirmDelete()
        {
            string email = Request["email"];
            // Removal needs both a request email and a signed-in session; a missing account or a
            // missing email gives false, and nothing changes.
            if (email!=null && Session["email"]!=null) {
                userTable u = db.userTables.Find(email);
                if (u == null)
                    return Json(false, JsonRequestBehavior.AllowGet);
                db.userTables.Remove(u);
                db.SaveChanges();
                return Json(true, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }
    }
}
