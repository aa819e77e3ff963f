/*
 * Gives Tenant rows the inherited BaseRepository operations; reads issue no Include for
 * RentalContracts.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    /// <summary>
    /// Tenant repository
    /// </summary>
    internal class TenantRepository: BaseRepository<Tenant>, ITenantRepository
    {
        public TenantRepository(EFDbContext context) : base(context)
        {
        }
    }
}
