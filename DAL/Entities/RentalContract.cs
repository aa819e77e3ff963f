/*
 * Ties a tenant, an employee and a flat into one contract, all three ids required, with a status,
 * required start and end dates, RentPrice and HGMTFee; RentalContractRepository includes all three
 * references in GetAll and GetByPredicate.
 */
using Common.Enums;
using Common.Interfaces;

namespace DAL.Entities
{
    /// <summary>
    /// Model of rental contract
    /// </summary>
    public class RentalContract: IEntity
    {
        public int Id { get; set; }
        public RentalContractStatus Status { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public decimal RentPrice { get; set; }
        public decimal HGMTFee { get; set; }
        public int TenantId { get; set; }
        public Tenant Tenant { get; set; }
        public int EmployeeId { get; set; }
        public Employee Employee { get; set; }
        public int FlatId { get; set; }
        public Flat Flat { get; set; }
    }
}
