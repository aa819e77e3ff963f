/*
 * Gives Meter rows the inherited BaseRepository operations unchanged, so that UnitOfWork can hand
 * out an IMeterRepository.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    /// <summary>
    /// Meter repository
    /// </summary>
    internal class MeterRepository: BaseRepository<Meter>, IMeterRepository
    {
        public MeterRepository(EFDbContext context) : base(context)
        {
        }
    }
}
