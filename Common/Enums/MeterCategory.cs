namespace Common.Enums;

/// <summary>
/// Category of a meter
/// </summary>
public enum MeterCategory
{
    /// <summary>
    /// Values are numbered from zero in declared order; appending keeps existing numbers.
    /// </summary>
    Main,
    Individual
}
