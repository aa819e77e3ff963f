/*
 * Changes for the employee chosen by Id. It carries no Role, PasswordHash, Salt or CreateTime, so
 * an update built from it has no values for those. The constructor stamps UpdateTime in UTC.
 */
using Common.Enums;

namespace BLL.DTO.Employees;

public class EmployeeUpdateDTO
{
    public int Id { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string? PhoneNumber { get; set; }
    public UserStatus Status { get; set; }
    public DateTime UpdateTime { get; set; }
    public string? Comment { get; set; }
    public string? Position { get; set; }

    public EmployeeUpdateDTO()
    {
        UpdateTime = DateTime.UtcNow;
    }
}
