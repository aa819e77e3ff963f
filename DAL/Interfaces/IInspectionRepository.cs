using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Inspection repository
    /// </summary>
    public interface IInspectionRepository : IRepository<Inspection>
    {
    }
}
