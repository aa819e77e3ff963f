/*
 * An EF Core context with one DbSet per table, from users through flats to invoices, expenses and
 * documents. The caller supplies the options, so the database provider is chosen outside this
 * class; example/Program.cs uses SQLite.
 */
using DAL.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.EF
{
    /// <summary>
    /// Database context
    /// </summary>
    public class EFDbContext : DbContext
    {
        public DbSet<User> Users { get; set; }
        public DbSet<Tenant> Tenants { get; set; }
        public DbSet<Landlord> Landlords { get; set; }
        public DbSet<Employee> Employees { get; set; }
        public DbSet<Flat> Flats { get; set; }
        public DbSet<Agreement> Agreements { get; set; }
        public DbSet<Equipment> Equipments { get; set; }
        public DbSet<Inspection> Inspections { get; set; }
        public DbSet<Meter> Meters { get; set; }
        public DbSet<RentalContract> RentalContracts { get; set; }
        public DbSet<Invoice> Invoices { get; set; }
        public DbSet<Expenses> Expenses { get; set; }
        public DbSet<Document> Documents { get; set; }

        public EFDbContext(DbContextOptions<EFDbContext> options) : base(options)
        {
            // EnsureCreated builds the database and its schema when they are missing and does
            // nothing when the database already exists, so later model changes are not applied to
            // an existing file this way. It runs on every construction, and example/Program.cs
            // builds a new context for each service call.
            Database.EnsureCreated();
        }
    }
}
