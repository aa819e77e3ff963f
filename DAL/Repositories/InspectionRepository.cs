/*
 * Gives Inspection rows the inherited BaseRepository operations; reads issue no Include for the
 * Employee or Flat references.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;
namespace DAL.Repositories
{
    /// <summary>
    /// Inspection repository
    /// </summary>
    internal class InspectionRepository : BaseRepository<Inspection>, IInspectionRepository
    {
        public InspectionRepository(EFDbContext context) : base(context)
        {
        }
    }
}
