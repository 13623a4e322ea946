/*
 * Entity Framework Core context for flight schedules and admins, using SQLite with the
 * Database1Entities connection string from the application configuration file.
 */
using System.Configuration;
using Microsoft.EntityFrameworkCore;

namespace AirlineReservation.Models
{
    public class Database1Entities : DbContext
    {
        public DbSet<flightSchedule> flightSchedules { get; set; }
        public DbSet<admin> admins { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder options)
        {
            options.UseSqlite(ConfigurationManager.ConnectionStrings["Database1Entities"].ConnectionString);
        }
    }
}
