using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Tenant repository
    /// </summary>
    public interface ITenantRepository : IRepository<Tenant>
    {
    }
}
