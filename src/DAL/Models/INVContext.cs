using Microsoft.EntityFrameworkCore;

namespace DAL.Models
{
    public partial class INVContext : DbContext
    {
        public virtual DbSet<LaboratoriosDescargado> LaboratoriosDescargados { get; set; }

        // SQLite stands in for the INV database server: INV.db in the folder the task starts in.
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
            => optionsBuilder.UseSqlite("Data Source=INV.db");
    }
}
