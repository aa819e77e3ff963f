using System.Security.Cryptography;

namespace Common.Security;

/// <summary>
/// Generator of codes and passwords
/// </summary>
public static class CodeGenerator
{
    /// <summary>
    /// Short random password
    /// </summary>
    /// <returns>Password of 8 letters and digits</returns>
    public static string GetSimplePassword()
    {
        // Look-alike characters 0, 1, I, O, l and o are left out. That leaves 56 symbols for 8
        // positions.
        return RandomNumberGenerator.GetString("abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789", 8);
    }
}
