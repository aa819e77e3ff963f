/*
 * Adds one flat query that loads each flat's child collections together with it, on top of the
 * inherited operations.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
namespace DAL.Repositories
{
    /// <summary>
    /// Flat Repository
    /// </summary>
    internal class FlatRepository : BaseRepository<Flat>, IFlatRepository
    {
        public FlatRepository(EFDbContext context) : base(context)
        {
        }
        /// <summary>
        /// Include and ThenInclude pull in agreements, contracts with their tenants, equipment,
        /// inspections, meters, expenses and invoices; the Func predicate then filters in memory
        /// after every flat is fetched.
        /// </summary>
        public async Task<IEnumerable<Flat>> GetFullModels(Func<Flat, bool> expression)
        {
            return _context.Flats
            .Include(x => x.Agreements)
            .Include(x=>x.RentalContracts)
            .ThenInclude(x=>x.Tenant)
            .Include(x=>x.Equipments)
            .Include(x=>x.Inspections)
            .Include(x=>x.Meters)
            .Include(x=>x.Expenses)
            .Include(x=>x.Invoices)
            .Where(expression).ToList();
        }
    }
}
