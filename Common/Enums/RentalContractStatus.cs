namespace Common.Enums;

/// <summary>
/// Status of a rental contract
/// </summary>
public enum RentalContractStatus
{
    /// <summary>
    /// Values are numbered from zero in declared order; appending keeps existing numbers.
    /// </summary>
    Active,
    Inactive
}
