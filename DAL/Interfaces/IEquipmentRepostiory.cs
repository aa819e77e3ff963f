using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Equipment repository
    /// </summary>
    public interface IEquipmentRepostiory : IRepository<Equipment>
    {
    }
}
