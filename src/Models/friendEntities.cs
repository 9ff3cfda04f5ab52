/*
 * Entity Framework context that exposes Friend rows through the connection string named
 * friendEntities in the application configuration.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;

namespace Social_Networking_EAD.Models
{
    public class friendEntities : DbContext
    {
        public friendEntities()
            : base("name=friendEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Entity Framework from building the model from these classes, so
            // the mapping must come from that connection's model metadata.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<Friend> Friends { get; set; }
    }
}
