/*
 * Base class for the service tests. Each test gets its own in-memory SQLite database, which lives
 * as long as the connection opened in the constructor. Every Uow() call builds a new context over
 * that same open connection, so data one call saves is seen by the next. The Create helpers add
 * the people, flats and contracts the tests need and return their ids by reading them back.
 */
using AutoMapper;
using BLL.DTO.Employees;
using BLL.DTO.Flats;
using BLL.DTO.Landlords;
using BLL.DTO.RentalContract;
using BLL.DTO.Tenant;
using BLL.Infrastructure;
using BLL.Services;
using Common.Enums;
using DAL.EF;
using DAL.Repositories;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace Tests;

/// <summary>
/// A new SQLite database for each test; each service call gets a new UnitOfWork over a new EFDbContext, as the front end does
/// </summary>
public abstract class ServiceTest : IDisposable
{
    /// <summary>
    /// Static, so the mapping configuration is built once and shared by all the test classes.
    /// </summary>
    protected static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddProfile<MappingProfile>()).CreateMapper();
    /// <summary>
    /// An in-memory SQLite database exists only while a connection to it is open, so this one
    /// connection stays open until Dispose.
    /// </summary>
    private readonly SqliteConnection _connection = new("Data Source=:memory:");
    private readonly DbContextOptions<EFDbContext> _options;

    protected ServiceTest()
    {
        // Opened here because xUnit creates a new instance for each test, which gives each test
        // its own database.
        _connection.Open();
        _options = new DbContextOptionsBuilder<EFDbContext>().UseSqlite(_connection).Options;
    }

    protected UnitOfWork Uow() => new(new EFDbContext(_options));

    protected async Task<int> CreateTenant(string email, string password)
    {
        await new TenantService(Uow(), Mapper).Create(new TenantCreateDTO { FirstName = "Tom", LastName = "Tenant", Email = email, PasswordHash = password });
        // The tenant is found by email, so the email must be unique within the test for Single to
        // succeed.
        return (await new TenantService(Uow(), Mapper).GetAll()).Single(x => x.Email == email).Id;
    }

    protected async Task<int> CreateLandlord()
    {
        await new LandlordService(Uow(), Mapper).Create(new LandlordCreateDTO { FirstName = "Lena", LastName = "Landlord", Email = "lena@example.com", PasswordHash = "secret" });
        // The largest id is taken as the landlord just added, which holds as long as ids grow with
        // each insert.
        return (await new LandlordService(Uow(), Mapper).GetAll()).Max(x => x.Id);
    }

    protected async Task<int> CreateEmployee()
    {
        await new EmployeeService(Uow(), Mapper).Create(new EmployeeCreateDTO { FirstName = "Emil", LastName = "Employee", Email = "emil@example.com", PasswordHash = "secret" });
        return (await new EmployeeService(Uow(), Mapper).GetAll()).Max(x => x.Id);
    }

    protected async Task<int> CreateFlat(int landlordId, string title)
    {
        await new FlatService(Uow(), Mapper).Create(new FlatCreateDTO { Title = title, City = "Warsaw", Street = "Parkowa", Building = "5", Postcode = "00-001", LandlordId = landlordId });
        return (await new FlatService(Uow(), Mapper).GetAll()).Max(x => x.Id);
    }

    protected async Task<int> CreateContract(int flatId, int tenantId, int employeeId, RentalContractStatus status)
    {
        return await new RentalContractService(Uow(), Mapper).Create(new RentalContractCreateDTO { Status = status, StartDate = DateTime.UtcNow, EndDate = DateTime.UtcNow.AddYears(1), RentPrice = 2500, FlatId = flatId, TenantId = tenantId, EmployeeId = employeeId });
    }

    /// <summary>
    /// A landlord's flat let to a tenant under an active contract made by an employee
    /// </summary>
    protected async Task<(int LandlordId, int EmployeeId, int TenantId, int FlatId)> CreateRentedFlat()
    {
        var landlordId = await CreateLandlord();
        var employeeId = await CreateEmployee();
        var tenantId = await CreateTenant("tom@example.com", "secret");
        var flatId = await CreateFlat(landlordId, "Rented flat");
        // The steps run in this order because the flat needs the landlord, and the contract needs
        // the flat, the tenant and the employee.
        await CreateContract(flatId, tenantId, employeeId, RentalContractStatus.Active);
        return (landlordId, employeeId, tenantId, flatId);
    }

    public void Dispose()
    {
        // Closing the connection drops the in-memory database.
        _connection.Dispose();
    }
}
