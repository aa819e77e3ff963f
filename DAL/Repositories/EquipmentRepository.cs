/*
 * Gives Equipment rows the inherited BaseRepository operations; it adds no queries and issues no
 * Include for the owning Flat.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;

namespace DAL.Repositories
{
    /// <summary>
    /// Equipment repository
    /// </summary>
    internal class EquipmentRepository : BaseRepository<Equipment>, IEquipmentRepository
    {

        public EquipmentRepository(EFDbContext context) : base(context)
        {

        }
    }
}
