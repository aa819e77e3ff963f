namespace Common.Enums;

/// <summary>
/// Status of expenses
/// </summary>
public enum ExpensesStatus
{
    /// <summary>
    /// Stored as an integer on Expenses; reordering changes saved meaning.
    /// </summary>
    Active,
    Unpaid,
    Paid
}
