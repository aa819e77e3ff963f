/*
 * Authenticates users by email and salted password hash, and issues a new random password on
 * reset. It also stores refresh tokens with an expiry time and checks them. All lookups go through
 * the user repository, and each write commits at once.
 */
using AutoMapper;
using BLL.DTO.Users;
using BLL.Interfaces;
using Common.Enums;
using Common.Interfaces;
using Common.Security;
using DAL.Entities;
using DAL.Interfaces;
using System.Threading.Tasks;

namespace BLL.Services
{
    public class LoginService : ILoginService
    {
        private readonly IUnitOfWork _uow;
        private readonly IMapper _mapper;

        public LoginService(IUnitOfWork uow, IMapper mapper)
        {
            _mapper = mapper;
            _uow = uow;
        }

        public async Task<UserDTO> Login(string email, string password)
        {
            var user = (await _uow.UserRepository.GetByPredicate(x => x.Email == email)).FirstOrDefault();

            // An unknown email, a blocked user and a wrong password all give null, so the caller
            // cannot tell them apart.
            if (user == null || user.Status == UserStatus.Blocked)
            {
                return null;
            }

            // The entered password is hashed with the salt stored for this user, and it matches
            // only if the result equals the stored hash string.
            var enteredPasswordHash = PasswordHash.CreatePasswordHash(password, user.Salt);

            return user.PasswordHash == enteredPasswordHash ? _mapper.Map<User, UserDTO>(user) : null;
        }

        public async Task<string> ResetPassword(string email)
        {
            var user = (await _uow.UserRepository.GetByPredicate(x => x.Email == email)).FirstOrDefault();

            if (user == null)
            {
                return null;
            }

            // A new salt and hash replace the old ones. The plain password is returned so the
            // caller can pass it on.
            var newPassword = CodeGenerator.GetSimplePassword();
            user.Salt = PasswordHash.GenerateDynamicSalt();
            user.PasswordHash = PasswordHash.CreatePasswordHash(newPassword, user.Salt);
            user.UpdateTime = DateTime.UtcNow;

            await _uow.UserRepository.Update(user);
            _uow.Commit();

            return newPassword;
        }

        public async Task UpdateRefreshToken(int? userId, string refreshToken, TimeSpan refreshTokenLifeTime)
        {
            var user = await _uow.UserRepository.GetById(userId.Value);

            user.RefreshToken = refreshToken;
            // Expiry is now plus the lifetime, so a 7-day lifetime adds 10080 minutes.
            user.ExpiresAt = DateTime.UtcNow.AddMinutes(refreshTokenLifeTime.TotalMinutes);
            await _uow.UserRepository.Update(user);
            _uow.Commit();
        }

        public async Task<IUser> VerifyRefreshToken(string refreshToken)
        {
            var user = (await _uow.UserRepository.GetByPredicate(x => x.RefreshToken == refreshToken)).FirstOrDefault();

            // The empty check keeps a null or empty token from matching a user whose stored token
            // was cleared. An expired token also gives null.
            if (user != null && !string.IsNullOrEmpty(refreshToken) && user.ExpiresAt > DateTime.UtcNow)
            {
                return _mapper.Map<UserDTO>(user);
            }

            return null;
        }
    }
}
