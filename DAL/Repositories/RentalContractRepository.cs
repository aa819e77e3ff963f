/*
 * Overrides the list reads so that each contract comes with its Flat, Employee and Tenant; GetByID
 * stays inherited and uses no Include.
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
    /// Rental contract repository
    /// </summary>
    internal class RentalContractRepository: BaseRepository<RentalContract>, IRentalContractRepository
    {
        public RentalContractRepository(EFDbContext context) : base(context)
        {
        }
        public override async Task<IEnumerable<RentalContract>> GetAll()
        {
            return await _context.RentalContracts.Include(x => x.Flat).Include(x => x.Employee).Include(x => x.Tenant).ToListAsync();
        }
        public override async Task<IEnumerable<RentalContract>> GetByPredicate(Func<RentalContract, bool> expression)
        {
            // The Func predicate runs in memory after every contract and its three references are
            // read; unlike the base version, the results are tracked.
            return _context.RentalContracts.Include(x => x.Flat).Include(x => x.Employee).Include(x => x.Tenant).Where(expression).ToList();
        }
    }
}
