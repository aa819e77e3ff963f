namespace Common.Enums;

/// <summary>
/// Type of an agreement
/// </summary>
public enum AgreementType
{
    /// <summary>
    /// Stored as an integer by default, so reordering changes saved rows.
    /// </summary>
    Rental,
    Annex,
    Termination
}
