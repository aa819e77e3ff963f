/*
 * Equipment operations, including a per-flat list. GetById and Delete take a nullable id, Create
 * returns an int, and Update takes the DTO that carries the id.
 */
using BLL.DTO.Equipment;

namespace BLL.Interfaces;

/// <summary>
/// Service of equipment
/// </summary>
public interface IEquipmentService
{
    Task<IEnumerable<EquipmentDTO>> GetAll();
    Task<EquipmentDTO> GetById(int? id);
    Task Delete(int? id);
    Task<IEnumerable<EquipmentDTO>> GetAllByFlatId(int flatId);
    Task<int> Create(EquipmentCreateDTO item);
    Task Update(EquipmentUpdateDTO item);
}
