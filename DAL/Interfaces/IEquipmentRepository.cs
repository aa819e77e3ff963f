using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Equipment repository
    /// </summary>
    public interface IEquipmentRepository : IRepository<Equipment>
    {
    }
}
