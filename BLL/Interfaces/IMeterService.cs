/*
 * Meter operations: list all, list per flat, fetch and delete by a nullable id, create returning
 * an int, and update by the id inside the DTO.
 */
using BLL.DTO.Meter;

namespace BLL.Interfaces;

/// <summary>
/// Service of meter
/// </summary>
public interface IMeterService
{
    Task<IEnumerable<MeterDTO>> GetAll();
    Task<MeterDTO> GetById(int? id);
    Task Delete(int? id);
    Task<IEnumerable<MeterDTO>> GetAllByFlatId(int flatId);
    Task<int> Create(MeterCreateDTO item);
    Task Update(MeterUpdateDTO item);
}
