/*
 * Entity Framework context that exposes Post rows through the connection string named
 * postEntities; building the model from classes is blocked, as in the other contexts.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;

namespace Social_Networking_EAD.Models
{
    public class postEntities : DbContext
    {
        public postEntities()
            : base("name=postEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<Post> Posts { get; set; }
    }
}
