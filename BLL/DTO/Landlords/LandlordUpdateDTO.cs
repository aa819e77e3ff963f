/*
 * Changes for the landlord chosen by Id. It has no Role, PasswordHash, Salt or CreateTime, so an
 * update built from it carries no values for those. The constructor stamps UpdateTime in UTC.
 */
using Common.Enums;

namespace BLL.DTO.Landlords;

public class LandlordUpdateDTO
{
    public int Id { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string? PhoneNumber { get; set; }
    public UserStatus Status { get; set; }
    public DateTime UpdateTime { get; set; }
    public string? AccountNumber { get; set; }
    public string? Comment { get; set; }

    public LandlordUpdateDTO()
    {
        UpdateTime = DateTime.UtcNow;
    }
}
