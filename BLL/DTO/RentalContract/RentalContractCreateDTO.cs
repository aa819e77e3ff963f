/*
 * Input for creating a rental contract that refers to the flat, tenant and employee by id. The
 * constructor stamps CreateTime with the current UTC time, and any later set replaces it.
 */
using Common.Enums;

namespace BLL.DTO.RentalContract;

public class RentalContractCreateDTO
{
    public RentalContractStatus Status { get; set; }
    public DateTime CreateTime { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public decimal RentPrice { get; set; }
    public decimal HGMTFee { get; set; }
    public int FlatId { get; set; }
    public int TenantId { get; set; }
    public int EmployeeId { get; set; }
    public RentalContractCreateDTO()
    {
        CreateTime = DateTime.UtcNow;
    }
}
