using System.Security.Cryptography;

namespace Common.Security;

/// <summary>
/// Salted password hashing
/// </summary>
public static class PasswordHash
{
    /// <summary>
    /// New random salt
    /// </summary>
    /// <returns>Salt in Base64</returns>
    public static string GenerateDynamicSalt()
    {
        // 16 random bytes become a 24-character Base64 string.
        return Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));
    }

    /// <summary>
    /// Hash of the password with the salt
    /// </summary>
    /// <param name="password">Password</param>
    /// <param name="salt">Salt in Base64</param>
    /// <returns>Hash in Base64</returns>
    public static string CreatePasswordHash(string password, string salt)
    {
        // Changing the iterations, algorithm or length invalidates stored hashes. The salt must be
        // valid Base64, or FormatException is thrown.
        var hash = Rfc2898DeriveBytes.Pbkdf2(password, Convert.FromBase64String(salt), 100000, HashAlgorithmName.SHA256, 32);
        return Convert.ToBase64String(hash);
    }
}
