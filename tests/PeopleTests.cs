/*
 * Tests the tenant, landlord and employee services on a new database. Each goes through the same
 * round: read, update, block, unblock, check that sign-in still works, then delete. Unblocking is
 * expected to bring a tenant back to Valid, but a landlord or an employee to Active.
 */
using BLL.DTO.Employees;
using BLL.DTO.Landlords;
using BLL.DTO.Tenant;
using BLL.Services;
using Common.Enums;

namespace Tests;

/// <summary>
/// Tenants, landlords and employees
/// </summary>
public class PeopleTests : ServiceTest
{
    [Fact]
    public async Task Tenants_CreateListGetUpdateBlockDelete()
    {
        var id = await CreateTenant("tom@example.com", "secret");
        var service = () => new TenantService(Uow(), Mapper);

        await service().Update(new TenantUpdateDTO { Id = id, FirstName = "Thomas", LastName = "Tenant", Email = "tom@example.com", Comment = "pays on time" });
        var tenant = await service().GetById(id);
        Assert.Equal(("Thomas", "pays on time"), (tenant.FirstName, tenant.Comment));

        await service().Block(id, true);
        Assert.Equal(UserStatus.Blocked, (await service().GetById(id)).Status);
        await service().Block(id, false);
        Assert.Equal(UserStatus.Valid, (await service().GetById(id)).Status);
        // A successful sign-in after unblocking shows the block is lifted, using the password
        // CreateTenant stored.
        Assert.NotNull(await new LoginService(Uow(), Mapper).Login("tom@example.com", "secret"));

        await service().Delete(id);
        // After the delete, GetById is expected to give null and GetAll an empty list.
        Assert.Null(await service().GetById(id));
        Assert.Empty(await service().GetAll());
    }

    [Fact]
    public async Task Landlords_CreateListGetUpdateBlockDelete()
    {
        var id = await CreateLandlord();
        var service = () => new LandlordService(Uow(), Mapper);
        Assert.Equal(Role.Landlord, (await service().GetById(id)).Role);

        await service().Update(new LandlordUpdateDTO { Id = id, FirstName = "Lena", LastName = "Landlord", Email = "lena@example.com", AccountNumber = "PL-77" });
        Assert.Equal("PL-77", (await service().GetById(id)).AccountNumber);

        await service().Block(id, true);
        Assert.Equal(UserStatus.Blocked, (await service().GetById(id)).Status);
        // No token with this value was stored, so it verifies to no user.
        Assert.Null(await new LoginService(Uow(), Mapper).VerifyRefreshToken("1"));
        await service().Block(id, false);
        Assert.Equal(UserStatus.Active, (await service().GetById(id)).Status);
        // The email set by the update is the one CreateLandlord used, so sign-in works with the
        // password CreateLandlord set.
        Assert.NotNull(await new LoginService(Uow(), Mapper).Login("lena@example.com", "secret"));

        await service().Delete(id);
        Assert.Empty(await service().GetAll());
    }

    [Fact]
    public async Task Employees_CreateListGetUpdateBlockDelete()
    {
        var id = await CreateEmployee();
        var service = () => new EmployeeService(Uow(), Mapper);
        Assert.Equal(Role.Employee, (await service().GetById(id)).Role);

        await service().Update(new EmployeeUpdateDTO { Id = id, FirstName = "Emil", LastName = "Employee", Email = "emil@example.com", Position = "Inspector" });
        Assert.Equal("Inspector", (await service().GetById(id)).Position);

        await service().Block(id, true);
        Assert.Equal(UserStatus.Blocked, (await service().GetById(id)).Status);
        await service().Block(id, false);
        Assert.Equal(UserStatus.Active, (await service().GetById(id)).Status);
        // The employee signs in with the email from the update, which matches CreateEmployee's,
        // and with the password CreateEmployee set.
        Assert.NotNull(await new LoginService(Uow(), Mapper).Login("emil@example.com", "secret"));

        await service().Delete(id);
        Assert.Empty(await service().GetAll());
    }
}
