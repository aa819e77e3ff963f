/*
 * Gives Landlord rows the inherited BaseRepository operations over the EF context passed in; it
 * declares no members beyond its constructor.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    /// <summary>
    /// Landlord repository
    /// </summary>
    internal class LandlordRepository: BaseRepository<Landlord>, ILandlordRepository
    {
        public LandlordRepository(EFDbContext context) : base(context)
        {
        }
    }
}
