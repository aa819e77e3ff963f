/*
 * Landlord operations. Create returns no id, so example/Program.cs finds the new landlord by the
 * highest Id. Block takes an explicit flag.
 */
using BLL.DTO.Landlords;

namespace BLL.Interfaces;

/// <summary>
/// Service of landlord
/// </summary>
public interface ILandlordService
{
    Task<IEnumerable<LandlordDTO>> GetAll();
    Task<LandlordDTO> GetById(int? id);
    Task Delete(int? id);
    Task Create(LandlordCreateDTO item);
    Task Update(LandlordUpdateDTO item);
    Task Block(int id, bool blocked);
}
