/*
 * Records one expense of a flat with a type, a status, and both creation and update times;
 * StartDate and Value are nullable, so either may be left unset.
 */
using Common.Enums;
using Common.Interfaces;

namespace DAL.Entities
{
    /// <summary>
    /// Expenses model
    /// </summary>
    public class Expenses: IEntity
    {
        public int Id { get; set; }
        public ExpensesType Type { get; set; }
        public ExpensesStatus Status { get; set; }
        public DateTime UpdateTime { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime? StartDate { get; set; }
        public decimal? Value { get; set; }
        public string AccountNumber { get; set; }
        public string Comment { get; set; }
        public int FlatId { get; set; }
        public Flat Flat { get; set; }
    }
}
