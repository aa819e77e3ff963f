using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Flat repository
    /// </summary>
    public interface IFlatRepository : IRepository<Flat>
    {
        /// <summary>
        /// Get flats with their agreements, contracts and tenants, equipment, inspections, meters, expenses and invoices
        /// </summary>
        Task<IEnumerable<Flat>> GetFullModels(Func<Flat, bool> expression);
    }
}
