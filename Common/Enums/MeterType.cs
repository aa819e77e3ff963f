namespace Common.Enums;

/// <summary>
/// Type of a meter
/// </summary>
public enum MeterType
{
    /// <summary>
    /// Values are numbered from zero in declared order; appending keeps existing numbers.
    /// </summary>
    Electricity,
    Water,
    Gas,
    Heating
}
