namespace Common.Enums;

/// <summary>
/// Role of a user
/// </summary>
public enum Role
{
    /// <summary>
    /// Stored as an integer on User; append new roles instead of reordering.
    /// </summary>
    Tenant,
    Landlord,
    Employee
}
