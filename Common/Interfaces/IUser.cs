/*
 * The shared shape of a system user, implemented by the DAL User entity. It holds the credential
 * fields PasswordHash and Salt, a RefreshToken with its nullable ExpiresAt, and a Role of Tenant,
 * Landlord or Employee.
 */
using Common.Enums;

namespace Common.Interfaces;

/// <summary>
/// User of the system
/// </summary>
public interface IUser
{
    int Id { get; set; }
    string FirstName { get; set; }
    string LastName { get; set; }
    string Email { get; set; }
    string? PhoneNumber { get; set; }
    UserStatus Status { get; set; }
    string? PasswordHash { get; set; }
    string? Salt { get; set; }
    string? RefreshToken { get; set; }
    DateTime? ExpiresAt { get; set; }
    DateTime CreateTime { get; set; }
    DateTime UpdateTime { get; set; }
    Role Role { get; set; }
}
