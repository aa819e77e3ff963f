/*
 * Document operations: list all, fetch or delete by a nullable id, and create. There is no update
 * and no per-flat lookup.
 */
using BLL.DTO.Documents;

namespace BLL.Interfaces;

/// <summary>
/// Service of document
/// </summary>
public interface IDocumentService
{
    Task<IEnumerable<DocumentDTO>> GetAll();
    Task<DocumentDTO> GetById(int? id);
    Task Delete(int? id);
    Task<int> Create(DocumentCreateDTO item);
}
