/*
 * Read shape of a rental contract, which nests the tenant and employee as DTOs instead of carrying
 * their ids. MappingProfile maps it in both directions through its RentalContract map.
 */
using BLL.DTO.Employees;
using BLL.DTO.Tenant;
using Common.Enums;
using DAL.Entities;
using System;

namespace BLL.DTO.RentalContract;

public class RentalContractDTO
{
    public int Id { get; set; }
    public RentalContractStatus Status { get; set; }
    public DateTime CreateTime { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public decimal RentPrice { get; set; }
    public decimal HGMTFee { get; set; }
    public TenantDTO Tenant { get; set; }
    public EmployeeDTO Employee { get; set; }
}
