/*
 * Extends User with a comment in the Tenants table and a list of the tenant's rental contracts
 * that starts empty.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Entities
{
    /// <summary>
    /// Tenant model
    /// </summary>
    [Table("Tenants")]
    public class Tenant : User
    {
        public string Comment { get; set; }
        public List<RentalContract> RentalContracts { get; set; }=new List<RentalContract>(); 
    }
}
