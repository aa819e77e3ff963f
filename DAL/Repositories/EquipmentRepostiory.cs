using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;

namespace DAL.Repositories
{
    /// <summary>
    /// Equipment repository
    /// </summary>
    internal class EquipmentRepostiory : BaseRepository<Equipment>, IEquipmentRepostiory
    {

        public EquipmentRepostiory(EFDbContext context) : base(context)
        {

        }
    }
}
