/*
 * Serves the main site pages and the JSON endpoints behind them: saving and listing posts, looking
 * up a user's security question, and creating and listing friendships. Each endpoint queries its
 * own entity context, so posts, users and friends are read and saved separately. Writes take the
 * owner's email from Session["email"], which LoginController sets at sign-in or registration.
 * Reads take whatever email the request supplies.
 */
using Social_Networking_EAD.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Social_Networking_EAD.Controllers
{
    public class HomeController : Controller
    {
        private postEntities postDb = new postEntities();
        private UserEntities userDb = new UserEntities();
        private friendEntities friendDb = new friendEntities();
        // GET: Home
        public ActionResult home()
        {
            return View();
        }

        public ActionResult login()
        {
            return View();
        }
        public ActionResult profile()
        {
            return View();
        }
        public ActionResult messages()
        {
            return View();
        }
        public ActionResult friends()
        {
            return View();
        }
        public ActionResult support()
        {
            return View();
        }
        public ActionResult about()
        {
            return View();
        }
        public ActionResult contact()
        {
            return View();
        }

        public ActionResult admin()
        {
            return View();
        }

        [HttpPost]
        public ActionResult savePost(Post p)
        {
            // Without a session email the post cannot be given an owner, so the user is sent to
            // sign in.
            if (Session["email"] == null)
                return RedirectToAction("Index", "Login");
            // Concatenating with an empty string turns the session object into a string. Any email
            // sent in the form is overwritten.
            p.email= Session["email"]+"";
            postDb.Posts.Add(p);
            postDb.SaveChanges();
            return RedirectToAction("home", "Home");
        }

        public JsonResult getPost()
        {
            string email = Request["email"];
            // Returns every post whose email matches exactly; a missing or unknown email yields an
            // empty list.
            List<Post> list = postDb.Posts.Where(x => x.email.Equals(email)).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        public JsonResult searchUser()
        {
            string email= Request["email"];
            userTable u = userDb.userTables.Find(email);

            if(u==null)
            return Json(false, JsonRequestBehavior.AllowGet);

            // Answers false for an unknown email, otherwise only the stored security question
            // rather than the whole user row.
            return Json(u.question, JsonRequestBehavior.AllowGet);
        }

        public JsonResult addFriend()
        {
            string email = Session["email"] as string;
            string friend = Request["friend"];
            if (email == null)
                return Json(false, JsonRequestBehavior.AllowGet);
            // A friendship is stored as two mirrored rows, so friendList finds it from either
            // side; adding A–B also saves B–A. Both rows are saved in one SaveChanges call.
            Friend f = new Friend();
            Friend f2 = new Friend();

            f.email = email;
            f.friend1 = friend;

            f2.email = friend;
            f2.friend1 = email;

            friendDb.Friends.Add(f);
            friendDb.Friends.Add(f2);

            friendDb.SaveChanges();

            return Json(true, JsonRequestBehavior.AllowGet);
        }

        public JsonResult friendList()
        {
            string email = Request["email"];
            List<Friend> list = friendDb.Friends.Where(x => x.email.Equals(email)).ToList();
            List<string> names = new List<string>();


            // Friend rows hold only emails, so each one is resolved to a user to build "fname
            // lname". Rows whose email has no user are skipped, so the list can be shorter than
            // the friend rows.
            for (int i=0; i < list.Count; i++)
            {
                userTable u = userDb.userTables.Find(list[i].friend1);
                if (u == null)
                    continue;
                names.Add(u.fname +" "+u.lname);
            }

            return Json(names, JsonRequestBehavior.AllowGet);
        }
    }
}
