/*
 * Agreement operations over the agreement DTOs. GetById and Delete take a nullable id,
 * GetAllByFlatId lists one flat's agreements, and Create returns an int.
 */
using BLL.DTO.Agreements;

namespace BLL.Interfaces;

/// <summary>
/// Service of agreement
/// </summary>
public interface IAgreementService
{
    Task<IEnumerable<AgreementDTO>> GetAll();
    Task<AgreementDTO> GetById(int? id);
    Task Delete(int? id);
    Task<IEnumerable<AgreementDTO>> GetAllByFlatId(int flatId);
    Task<int> Create(AgreementCreateDTO item);
    Task Update(AgreementUpdateDTO item);
}
