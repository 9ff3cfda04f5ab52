/*
 * Defines the user context over the UserEntities connection string and the userTable entity. The
 * Required attributes on userTable drive MVC validation when a form binds to the entity.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace Social_Networking_EAD.Models
{
    public class UserEntities : DbContext
    {
        public UserEntities()
            : base("name=UserEntities")
        {
        }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Entity Framework from deriving the model from these classes.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<userTable> userTables { get; set; }
    }

    public  class userTable
    {
        /// <summary>
        /// Each Required field fails validation when it is null, empty or whitespace, and adds its
        /// ErrorMessage to ModelState.
        /// </summary>
        [Required(ErrorMessage = "Enter First Name")]
        public string fname { get; set; }

        [Required(ErrorMessage = "Enter Last Name")]
        public string lname { get; set; }

        [Required(ErrorMessage = "Enter Email ID")]
        public string email { get; set; }

        [Required(ErrorMessage = "Enter password")]
        public string password { get; set; }

        [Required(ErrorMessage = "Enter Sequrity Question")]
        public string question { get; set; }

        [Required(ErrorMessage = "Enter Answer")]
        public string answer { get; set; }

        /// <summary>
        /// photo has no Required attribute, so a user passes validation without one.
        /// </summary>
        public string photo { get; set; }
    }
}
