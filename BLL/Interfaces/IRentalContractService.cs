/*
 * Rental contract operations. GetById may return null, as its nullable result type shows.
 * example/Program.cs uses the int from Create as the new contract's id.
 */
using BLL.DTO.RentalContract;

namespace BLL.Interfaces;

/// <summary>
/// Service of rental contract
/// </summary>
public interface IRentalContractService
{
    Task<IEnumerable<RentalContractDTO>> GetAll();
    Task<RentalContractDTO?> GetById(int? id);
    Task Delete(int? id);
    Task<IEnumerable<RentalContractDTO>> GetAllByFlatId(int flatId);
    Task<int> Create(RentalContractCreateDTO item);
    Task Update(RentalContractUpdateDTO item);
}
