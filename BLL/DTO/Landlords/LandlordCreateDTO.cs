/*
 * Input for a new landlord account. The constructor sets Role to Landlord and stamps CreateTime
 * and UpdateTime from two separate UtcNow reads, so the two can differ slightly. A Status left
 * unset is Active, and AccountNumber may be null.
 */
using Common.Enums;

namespace BLL.DTO.Landlords;

public class LandlordCreateDTO
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string? PhoneNumber { get; set; }
    public UserStatus Status { get; set; }
    public string? PasswordHash { get; set; }
    public string? Salt { get; set; }
    public DateTime CreateTime { get; set; } 
    public DateTime UpdateTime { get; set; }
    public Role Role { get; set; }
    public string? AccountNumber { get; set; }
    public string? Comment { get; set; }

    public LandlordCreateDTO()
    {
        CreateTime = DateTime.UtcNow;
        UpdateTime = DateTime.UtcNow;
        Role = Role.Landlord;
    }
}
