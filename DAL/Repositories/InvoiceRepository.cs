/*
 * Overrides the three reads so that each invoice comes back with its Flat loaded through Include.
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
    /// Invoice repository
    /// </summary>
    internal class InvoiceRepository : BaseRepository<Invoice>, IInvoiceRepository
    {
        public InvoiceRepository(EFDbContext context) : base(context)
        {
        }

        public override async Task<IEnumerable<Invoice>> GetAll()
        {
            return await _context.Invoices.Include(x => x.Flat).ToListAsync();
        }

        /// <summary>
        /// Unlike the base version, this query is tracked, and the Func predicate filters in memory
        /// after all invoices and their flats are read.
        /// </summary>
        public override async Task<IEnumerable<Invoice>> GetByPredicate(Func<Invoice, bool> expression)
        {
            return _context.Invoices.Include(x => x.Flat).Where(expression).ToList();
        }
        public override async Task<Invoice> GetByID(int id)
        {
            // FirstOrDefaultAsync yields null when no invoice has this id.
            return await _context.Invoices.Include(x => x.Flat).FirstOrDefaultAsync(x => x.Id == id);
        }
    }
}
