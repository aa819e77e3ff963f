/*
 * A landlord as read back: every IUser member, including the hash, the salt, and the refresh token
 * with its ExpiresAt, plus AccountNumber and Comment. It does not declare IUser, so it needs
 * mapping where an IUser is expected.
 */
using Common.Enums;

namespace BLL.DTO.Landlords;

public class LandlordDTO
{
    public int Id { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string? PhoneNumber { get; set; }
    public UserStatus Status { get; set; }
    public string? PasswordHash { get; set; }
    public string? Salt { get; set; }
    public string? RefreshToken { get; set; }
    public DateTime? ExpiresAt { get; set; }
    public DateTime CreateTime { get; set; }
    public DateTime UpdateTime { get; set; }
    public Role Role { get; set; }
    public string? AccountNumber { get; set; }
    public string? Comment { get; set; }
}
