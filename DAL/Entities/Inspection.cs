/*
 * Links one employee to one flat with a creation time; both ids are required, and the row belongs
 * to Employee.Inspections and Flat.Inspections.
 */
using Common.Interfaces;

namespace DAL.Entities
{
    /// <summary>
    /// Model of inspection
    /// </summary>
    public class Inspection: IEntity
    {
        public int Id { get; set; }
        public DateTime CreateTime { get; set; }
        public int EmployeeId { get; set; }
        public Employee Employee { get; set; }
        public int FlatId { get; set; }
        public Flat Flat { get; set; }
    }
}
