using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Agreement repository
    /// </summary>
    public interface IAgreementRepository : IRepository<Agreement>
    {
    }
}
