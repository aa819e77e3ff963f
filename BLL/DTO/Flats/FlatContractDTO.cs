/*
 * Pairs a flat with a nullable ActualContract and a Rent amount.
 */
using BLL.DTO.RentalContract;

namespace BLL.DTO.Flats;

public class FlatContractDTO
{
    public FlatDTO Flat { get; set; }
    public RentalContractDTO? ActualContract { get; set; }
    public decimal Rent { get; set; }
}
