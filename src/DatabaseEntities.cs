/*
 * Entity Framework context whose connection string comes from the config entry named
 * DatabaseEntities, exposing the image, order, rating and user tables.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq.Expressions;
using System.Web;

namespace MvcApplication1.Models
{
    public class DatabaseEntities : DbContext
    {
        public DatabaseEntities()
            : base("name=DatabaseEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops EF from building the model by Code First, so the mapping must
            // come from the connection string's model metadata.
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<image> images { get; set; }
        public DbSet<order> orders { get; set; }
        public DbSet<rating> ratings { get; set; }
        public DbSet<user> users { get; set; }
    }
}
