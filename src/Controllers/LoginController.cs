/*
 * Handles registration, sign-in, sign-out and password recovery for the user table. Registration
 * and Authenticate both fill the same session keys (email, firstName, lname) that the other
 * controllers read. Recovery is a two-step exchange: checkUser returns the security question for
 * an email, then getPass checks the answer. Uploaded profile images are written under ~/Files and
 * only their generated file name is stored on the user.
 */
using Social_Networking_EAD.Models;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Social_Networking_EAD.Controllers
{
    public class LoginController : Controller
    {
        private UserEntities db = new UserEntities();
        // GET: Login
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult forgot()
        {
            return View();
        }

        [HttpPost]
        [ActionName("Index")]
        public ActionResult Index(userTable u)
        {
            // A valid registration also signs the user in straight away by filling the session
            // before the row is saved.
            if (ModelState.IsValid)
            {
                Session["email"] = u.email;
                Session["firstName"] = u.fname;
                Session["lname"] = u.lname;

                for (int i = 0; i < Request.Files.Count; ++i)
                {
                    var postedFile = Request.Files[i];
                    // The GUID prefix keeps names unique across uploads. For example, "photo.JPG"
                    // becomes "<guid>_photo.JPG", and its extension ".JPG" is lowercased to ".jpg"
                    // and accepted. A file with an extension not in the list is skipped without
                    // being saved.
                    string fileName = System.Guid.NewGuid() + "_" + Path.GetFileName(postedFile.FileName);
                    if (!new[] { ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".webp" }.Contains(Path.GetExtension(fileName).ToLower()))
                        continue;

                    postedFile.SaveAs(
                        Server.MapPath("~/Files/" +
                                          fileName));

                   // With several accepted files, each one is saved, but the user keeps only the
                   // last name written here.
                   u.photo = fileName;
                }

                db.userTables.Add(u);
                db.SaveChanges();

                return RedirectToAction("home", "Home");

            }
            return View(u);

        }

        [HttpPost]
        public ActionResult Authenticate() {
            string e = Request["email"];
            string pwd = Request["password"];


            if (!string.IsNullOrWhiteSpace(e) && !string.IsNullOrWhiteSpace(pwd))
            {
                // Looks up by email, then compares the password with an exact string match; any
                // failure falls through to the sign-in page.
                userTable user = db.userTables.Where(u => u.email == e).FirstOrDefault();
                if(user != null && user.password == pwd)
                {
                    Session["firstName"] = user.fname;
                    Session["lname"] = user.lname;
                    Session["email"] = user.email;

                    return RedirectToAction("home", "Home");
                }
            }

            return   RedirectToAction("Index", "Login");
        }

        public ActionResult logout()
        {
            Session["firstName"] = null;
            Session["lname"] = null;
            Session["email"] = null;
            // Clearing the keys, removing everything and abandoning the session leaves no sign-in
            // data for the rest of this request or later ones.
            this.Session.RemoveAll();
            Session.Abandon();

            return RedirectToAction("Index", "Login");
        }

        public JsonResult checkUser()
        {
            string email = Request["email"];
            userTable u = db.userTables.Find(email);
            if (u == null)
                return Json(false, JsonRequestBehavior.AllowGet);

            return Json(u.question, JsonRequestBehavior.AllowGet);

        }

        public JsonResult getPass()
        {

            string email = Request["email"];
            string ans = Request["answer"];

            userTable u = db.userTables.Find(email);

            // The answer must match exactly and is case-sensitive. On a match the stored password
            // is returned as JSON; otherwise the text "Invalid Answer" is returned.
            if (u != null && u.answer.Equals(ans))
                return Json(u.password, JsonRequestBehavior.AllowGet);

            return Json("Invalid Answer", JsonRequestBehavior.AllowGet);
        }
    }
}
