using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Landlord repository
    /// </summary>
    public interface ILandlordRepository : IRepository<Landlord>
    {
    }
}
