/*
 * Changes for the rental contract with this Id. StartDate and EndDate are non-nullable, so unset
 * ones are DateTime.MinValue, and an unset Status is Active.
 */
using Common.Enums;

namespace BLL.DTO.RentalContract;

public class RentalContractUpdateDTO
{
    public int Id { get; set; }
    public RentalContractStatus Status { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public decimal RentPrice { get; set; }
    public decimal HGMTFee { get; set; }
}
