namespace Common.Enums;

/// <summary>
/// Status of an invoice
/// </summary>
public enum InvoiceStatus
{
    /// <summary>
    /// Stored as an integer on Invoice; append instead of reordering.
    /// </summary>
    Unpaid,
    Paid
}
