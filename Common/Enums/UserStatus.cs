namespace Common.Enums;

/// <summary>
/// Status of a user
/// </summary>
public enum UserStatus
{
    /// <summary>
    /// Login refuses only Blocked; Active and Valid both pass.
    /// </summary>
    Active,
    Valid,
    Blocked
}
