/*
 * Inspection operations: list all, list per flat, fetch and delete by a nullable id, and create,
 * which returns an int. There is no Update.
 */
using BLL.DTO.Inspection;

namespace BLL.Interfaces;

/// <summary>
/// Service of inspection
/// </summary>
public interface IInspectionService
{
    Task<IEnumerable<InspectionDTO>> GetAll();
    Task<InspectionDTO> GetById(int? id);
    Task Delete(int? id);
    Task<IEnumerable<InspectionDTO>> GetAllByFlatId(int flatId);
    Task<int> Create(InspectionCreateDTO item);
}
