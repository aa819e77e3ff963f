/*
 * Gives Document rows the inherited BaseRepository operations over the EF context it is handed,
 * adding nothing further.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;
namespace DAL.Repositories
{
    /// <summary>
    /// Document repository
    /// </summary>
    internal class DocumentRepository: BaseRepository<Document>, IDocumentRepository
    {
        public DocumentRepository(EFDbContext context) : base(context)
        {
        }
    }
}
