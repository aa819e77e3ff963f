/*
 * Runs one end-to-end scenario against a SQLite file. It creates a landlord, an employee and a
 * tenant, then a flat with an active rental contract and a rent expense. It then runs
 * GenerateNewTenantInvoices, prints the flat's expenses and the landlord's flats with their
 * contracts, and tries signing in with the right and a wrong password. Later steps use ids found
 * by earlier ones, so the order matters.
 */
using AutoMapper;
using BLL.DTO.Employees;
using BLL.DTO.Expenses;
using BLL.DTO.Flats;
using BLL.DTO.Landlords;
using BLL.DTO.RentalContract;
using BLL.DTO.Tenant;
using BLL.Infrastructure;
using BLL.Services;
using Common.Enums;
using DAL.EF;
using DAL.Repositories;
using Microsoft.EntityFrameworkCore;

// The caller's part, as a web front end does it: the mapper from MappingProfile,
// and a new UnitOfWork over a new EFDbContext for each service call.
var options = new DbContextOptionsBuilder<EFDbContext>().UseSqlite("Data Source=enterprise.db").Options;
// Built once from MappingProfile and shared by every service below.
var mapper = new MapperConfiguration(cfg => cfg.AddProfile<MappingProfile>()).CreateMapper();
// Each call yields a fresh context, so nothing is cached between service calls and the
// EnsureCreated check runs again.
UnitOfWork Uow() => new UnitOfWork(new EFDbContext(options));

await new LandlordService(Uow(), mapper).Create(new LandlordCreateDTO { FirstName = "Lena", LastName = "Landlord", Email = "lena@example.com", PasswordHash = "landlord-pass" });
// Create returns no id, so the new landlord is taken to be the row with the highest Id. This
// relies on new rows getting the highest Id, even when the file holds rows from earlier runs.
var landlordId = (await new LandlordService(Uow(), mapper).GetAll()).Max(x => x.Id);
await new EmployeeService(Uow(), mapper).Create(new EmployeeCreateDTO { FirstName = "Emil", LastName = "Employee", Email = "emil@example.com", PasswordHash = "employee-pass", Position = "Manager" });
var employeeId = (await new EmployeeService(Uow(), mapper).GetAll()).Max(x => x.Id);
await new TenantService(Uow(), mapper).Create(new TenantCreateDTO { FirstName = "Tom", LastName = "Tenant", Email = "tom@example.com", PasswordHash = "tenant-pass" });
var tenantId = (await new TenantService(Uow(), mapper).GetAll()).Max(x => x.Id);
Console.WriteLine($"Created landlord {landlordId}, employee {employeeId}, tenant {tenantId}");

await new FlatService(Uow(), mapper).Create(new FlatCreateDTO { Title = "Flat by the park", City = "Warsaw", Street = "Parkowa", Building = "5", Postcode = "00-001", LandlordId = landlordId });
// Filtering by landlord first keeps flats of other landlords out of the Max.
var flatId = (await new FlatService(Uow(), mapper).GetAllByLandlordId(landlordId)).Max(x => x.Id);
// This Create returns the id directly. The contract links the flat, tenant and employee, starting
// now and ending one year later.
var contractId = await new RentalContractService(Uow(), mapper).Create(new RentalContractCreateDTO { Status = RentalContractStatus.Active, StartDate = DateTime.UtcNow, EndDate = DateTime.UtcNow.AddYears(1), RentPrice = 2500, FlatId = flatId, TenantId = tenantId, EmployeeId = employeeId });
Console.WriteLine($"Created flat {flatId} with active rental contract {contractId}");

var notify = await new ExpensesService(Uow(), mapper).Create(new ExpensesCreateDTO { Type = ExpensesType.Rent, Status = ExpensesStatus.Unpaid, Value = 2500, AccountNumber = "PL001", FlatId = flatId });
// Tenant is nullable; with ?. a missing tenant interpolates as an empty string instead of
// throwing.
Console.WriteLine($"Expense {notify.expensesId}: notify {notify.Tenant?.Email}, unpaid {notify.Value}");

await new ExpensesService(Uow(), mapper).GenerateNewTenantInvoices(flatId);
Console.WriteLine("Expenses of the flat after GenerateNewTenantInvoices:");
foreach (var expense in await new ExpensesService(Uow(), mapper).GetAllByFlatId(flatId))
{
    Console.WriteLine($"  {expense.Id}: {expense.Type} {expense.Status} {expense.Value} account {expense.AccountNumber}");
}

Console.WriteLine("Landlord's flats:");
foreach (var flat in await new FlatService(Uow(), mapper).GetAllWithContractByLandlordId(landlordId))
{
    // The ?. on ActualContract short-circuits the whole chain, Tenant.Email included, so a flat
    // without a contract prints empty values.
    Console.WriteLine($"  {flat.Flat.Id} '{flat.Flat.Title}': contract {flat.ActualContract?.Id} with {flat.ActualContract?.Tenant.Email}, rent {flat.Rent}");
}

var signedIn = await new LoginService(Uow(), mapper).Login("tom@example.com", "tenant-pass");
Console.WriteLine($"Sign in with the right password: {signedIn?.Email} ({signedIn?.Role})");
var refused = await new LoginService(Uow(), mapper).Login("tom@example.com", "wrong-pass");
// Prints the word null when Login returns null, and the email otherwise.
Console.WriteLine($"Sign in with a wrong password: {(refused == null ? "null" : refused.Email)}");
