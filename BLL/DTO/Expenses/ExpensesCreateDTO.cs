/*
 * Input for a new expense of a flat. The parameterless constructor stamps CreateTime and
 * UpdateTime in UTC. The positional constructor chains to it with this(), so both stamps are set
 * before its own fields are assigned, and Comment stays null.
 */
using Common.Enums;

namespace BLL.DTO.Expenses;

public class ExpensesCreateDTO
{
    public ExpensesType Type { get; set; }
    public ExpensesStatus Status { get; set; }
    public DateTime UpdateTime { get; set; }
    public DateTime CreateTime { get; set; }
    public DateTime? StartDate { get; set; }
    public decimal? Value { get; set; }
    public string? AccountNumber { get; set; }
    public string? Comment { get; set; }
    public int FlatId { get; set; }

    public ExpensesCreateDTO()
    {
        CreateTime = DateTime.UtcNow;
        UpdateTime = DateTime.UtcNow;
    }

    /// <summary>
    /// Example: (Rent, Unpaid, null, 2500m, an account, 7) gives Type Rent, Status Unpaid,
    /// StartDate null, Value 2500 and FlatId 7, with both times already set by this().
    /// </summary>
    public ExpensesCreateDTO(ExpensesType type, ExpensesStatus status, DateTime? startDate, decimal? value, string? accountNumber, int flatId) : this()
    {
        Type = type;
        Status = status;
        StartDate = startDate;
        Value = value;
        AccountNumber = accountNumber;
        FlatId = flatId;
    }
}
