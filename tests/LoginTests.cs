/*
 * Tests LoginService and the profile part of UserService on a new database. It covers sign-in by
 * email and password, password reset, refresh tokens stored for a user and checked later, and how
 * blocking a user or changing a password changes what can sign in. Users come from CreateTenant,
 * which passes the plain password in PasswordHash.
 */
using BLL.DTO.Users;
using BLL.Services;
using Common.Enums;

namespace Tests;

/// <summary>
/// Sign-in, password reset, refresh tokens and the own profile
/// </summary>
public class LoginTests : ServiceTest
{
    [Fact]
    public async Task Login_WithRightPassword_ReturnsUser()
    {
        var tenantId = await CreateTenant("tom@example.com", "secret");

        var user = await new LoginService(Uow(), Mapper).Login("tom@example.com", "secret");

        Assert.Equal(tenantId, user.Id);
        Assert.Equal(Role.Tenant, user.Role);
    }

    [Fact]
    public async Task Login_WithWrongPasswordOrUnknownEmail_ReturnsNull()
    {
        await CreateTenant("tom@example.com", "secret");

        // A wrong password and an unknown email both give null, not an exception.
        Assert.Null(await new LoginService(Uow(), Mapper).Login("tom@example.com", "wrong"));
        Assert.Null(await new LoginService(Uow(), Mapper).Login("nobody@example.com", "secret"));
    }

    [Fact]
    public async Task ResetPassword_NewPasswordSignsIn_OldOneNot()
    {
        await CreateTenant("tom@example.com", "secret");

        // ResetPassword returns the new password, which the next sign-in uses. For an unknown
        // email it returns null, as checked below.
        var newPassword = await new LoginService(Uow(), Mapper).ResetPassword("tom@example.com");

        Assert.NotNull(await new LoginService(Uow(), Mapper).Login("tom@example.com", newPassword));
        Assert.Null(await new LoginService(Uow(), Mapper).Login("tom@example.com", "secret"));
        Assert.Null(await new LoginService(Uow(), Mapper).ResetPassword("nobody@example.com"));
    }

    [Fact]
    public async Task RefreshToken_Stored_VerifiesToItsUser()
    {
        var tenantId = await CreateTenant("tom@example.com", "secret");

        await new LoginService(Uow(), Mapper).UpdateRefreshToken(tenantId, "token-1", TimeSpan.FromMinutes(30));
        var user = await new LoginService(Uow(), Mapper).VerifyRefreshToken("token-1");

        Assert.Equal(tenantId, user.Id);
        // ExpiresAt should be now plus the 30 minutes passed in. Checking against 29 minutes
        // leaves one minute of slack for the time the test takes.
        Assert.True(user.ExpiresAt > DateTime.UtcNow.AddMinutes(29));
        Assert.Null(await new LoginService(Uow(), Mapper).VerifyRefreshToken("token-2"));

        // A negative lifetime stores a token that has already expired, so it must not verify.
        await new LoginService(Uow(), Mapper).UpdateRefreshToken(tenantId, "token-3", TimeSpan.FromMinutes(-1));
        Assert.Null(await new LoginService(Uow(), Mapper).VerifyRefreshToken("token-3"));
    }

    [Fact]
    public async Task RefreshToken_OfBlockedUser_NoLongerVerifies()
    {
        var tenantId = await CreateTenant("tom@example.com", "secret");
        await new LoginService(Uow(), Mapper).UpdateRefreshToken(tenantId, "token-1", TimeSpan.FromMinutes(30));

        // Here Block is called with only the id. The test expects the user afterwards to be unable
        // to refresh or to sign in.
        await new TenantService(Uow(), Mapper).Block(tenantId);

        Assert.Null(await new LoginService(Uow(), Mapper).VerifyRefreshToken("token-1"));
        Assert.Null(await new LoginService(Uow(), Mapper).Login("tom@example.com", "secret"));
    }

    [Fact]
    public async Task Profile_GetAndUpdate_WithAndWithoutNewPassword()
    {
        var tenantId = await CreateTenant("tom@example.com", "secret");

        await new UserService(Uow(), Mapper).Update(new UserUpdateDTO { Id = tenantId, FirstName = "Thomas", LastName = "Tenant", Email = "tom@example.com" });
        var user = await new UserService(Uow(), Mapper).GetById(tenantId);
        Assert.Equal("Thomas", user.FirstName);
        Assert.NotNull(await new LoginService(Uow(), Mapper).Login("tom@example.com", "secret"));

        // This update sets only the password. The name and email from the first update are
        // expected to stay, as the sign-in below shows.
        await new UserService(Uow(), Mapper).Update(new UserUpdateDTO { Id = tenantId, Password = "new-secret" });
        Assert.Equal("Thomas", (await new LoginService(Uow(), Mapper).Login("tom@example.com", "new-secret")).FirstName);
        Assert.Null(await new LoginService(Uow(), Mapper).Login("tom@example.com", "secret"));
    }
}
