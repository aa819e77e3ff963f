using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Document repository
    /// </summary>
    public interface IDocumentRepository : IRepository<Document>
    {
    }
}
