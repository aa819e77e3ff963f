using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Rental contract repository
    /// </summary>
    public interface IRentalContractRepository : IRepository<RentalContract>
    {
    }
}
