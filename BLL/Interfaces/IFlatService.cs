/*
 * Flat operations. GetAllWithContract and GetAllWithContractByLandlordId return FlatContractDTO
 * pairs, and plain lists can be filtered by landlord, tenant or employee. Create returns no id, so
 * example/Program.cs re-reads the landlord's flats and takes the highest Id.
 */
using BLL.DTO.Flats;

namespace BLL.Interfaces;

/// <summary>
/// Service of flat
/// </summary>
public interface IFlatService
{
    Task<IEnumerable<FlatDTO>> GetAll();
    Task<IEnumerable<FlatContractDTO>> GetAllWithContract();
    Task<IEnumerable<FlatContractDTO>> GetAllWithContractByLandlordId(int landlordId);
    Task<FlatDTO> GetById(int? id);
    Task Delete(int? id);
    Task Create(FlatCreateDTO item);
    Task Update(FlatUpdateDTO item);
    Task<IEnumerable<FlatDTO>> GetAllByLandlordId(int landlordId);
    Task<IEnumerable<FlatDTO>> GetAllByTenantId(int tenantId);
    Task<IEnumerable<FlatDTO>> GetAllByEmployeeId(int employeeId);
}
