using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Invoice repository
    /// </summary>
    public interface IInvoiceRepository : IRepository<Invoice>
    {
    }
}
