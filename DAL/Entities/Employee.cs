/*
 * Extends User with a position and comment stored in the Employees table; both lists start empty,
 * so a new employee can take inspections and contracts without a null check.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Entities
{
    /// <summary>
    /// Employee model
    /// </summary>
    [Table("Employees")]
    public class Employee : User
    {
        public string Comment { get; set; }
        public string Position { get; set; }
        public List<Inspection> Inspections { get; set; } = new List<Inspection>();
        public List<RentalContract> RentalContracts { get; set; } = new List<RentalContract>();
    }
}
