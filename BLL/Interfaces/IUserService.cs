using BLL.DTO.Users;

namespace BLL.Interfaces;

/// <summary>
/// Service of user
/// </summary>
public interface IUserService
{
    Task<UserDTO?> GetById(int id);
    /// <summary>
    /// Applies only the non-null fields of the DTO.
    /// </summary>
    Task Update(UserUpdateDTO item);
}
