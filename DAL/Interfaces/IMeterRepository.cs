using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Meter repository
    /// </summary>
    public interface IMeterRepository : IRepository<Meter>
    {
    }
}
