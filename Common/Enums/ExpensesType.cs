namespace Common.Enums;

/// <summary>
/// Type of expenses
/// </summary>
public enum ExpensesType
{
    /// <summary>
    /// Stored as an integer on Expenses; append new types instead of reordering.
    /// </summary>
    Rent,
    Administration,
    Utilities,
    Gas,
    Pay
}
