/*
 * Changes for the expense with this Id. It has no CreateTime or FlatId, and the constructor stamps
 * UpdateTime in UTC unless an object initializer overrides it.
 */
using Common.Enums;

namespace BLL.DTO.Expenses;

public class ExpensesUpdateDTO
{
    public int Id { get; set; }
    public ExpensesType Type { get; set; }
    public ExpensesStatus Status { get; set; }
    public DateTime UpdateTime { get; set; }
    public DateTime? StartDate { get; set; }
    public decimal? Value { get; set; }
    public string? AccountNumber { get; set; }
    public string? Comment { get; set; }

    public ExpensesUpdateDTO()
    {
        UpdateTime = DateTime.UtcNow;
    }
}
