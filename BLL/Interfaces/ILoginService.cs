/*
 * Sign-in and token operations. Login returns a UserDTO, and example/Program.cs checks the result
 * of a wrong-password Login for null. VerifyRefreshToken returns an IUser, and the token lifetime
 * is passed as a TimeSpan.
 */
using BLL.DTO.Users;
using Common.Interfaces;

namespace BLL.Interfaces;

/// <summary>
/// Service of login
/// </summary>
public interface ILoginService
{
    Task<UserDTO> Login(string email, string password);
    Task<string> ResetPassword(string email);
    Task UpdateRefreshToken(int? userId, string refreshToken, TimeSpan refreshTokenLifeTime);
    Task<IUser> VerifyRefreshToken(string refreshToken);
}
