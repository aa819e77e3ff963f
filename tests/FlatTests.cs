/*
 * Tests FlatService in two ways: the plain create, update and delete round with the lists by
 * landlord, tenant and employee, and the lists that show each flat's current contract and rent. In
 * each test a second flat, owned by another landlord or holding only an inactive contract, is what
 * the lists must keep apart.
 */
using BLL.DTO.Expenses;
using BLL.DTO.Flats;
using BLL.Services;
using Common.Enums;

namespace Tests;

/// <summary>
/// Flats and flats with their contracts
/// </summary>
public class FlatTests : ServiceTest
{
    [Fact]
    public async Task Flats_CreateGetUpdateDelete_AndListsByLandlordTenantEmployee()
    {
        var (landlordId, employeeId, tenantId, flatId) = await CreateRentedFlat();
        var otherFlatId = await CreateFlat(await CreateLandlord(), "Other flat");
        var service = () => new FlatService(Uow(), Mapper);

        Assert.Equal(flatId, Assert.Single(await service().GetAllByLandlordId(landlordId)).Id);
        // The tenant and the employee are linked to the flat only through the active contract
        // CreateRentedFlat made.
        Assert.Equal(flatId, Assert.Single(await service().GetAllByTenantId(tenantId)).Id);
        Assert.Equal(flatId, Assert.Single(await service().GetAllByEmployeeId(employeeId)).Id);

        await service().Update(new FlatUpdateDTO { Id = otherFlatId, Title = "Renamed", City = "Krakow", Street = "Dluga", Building = "1", Postcode = "30-001", CountRooms = 3 });
        var updated = await service().GetById(otherFlatId);
        Assert.Equal(("Renamed", "Krakow", 3), (updated.Title, updated.City, updated.CountRooms));

        // Deleting the other flat must leave only the rented flat in GetAll.
        await service().Delete(otherFlatId);
        Assert.Null(await service().GetById(otherFlatId));
        Assert.Equal(flatId, Assert.Single(await service().GetAll()).Id);
    }

    [Fact]
    public async Task FlatsWithContract_ShowActiveContractAndActiveRent_OrNone()
    {
        var (landlordId, employeeId, tenantId, flatId) = await CreateRentedFlat();
        var emptyFlatId = await CreateFlat(landlordId, "Empty flat");
        await CreateContract(emptyFlatId, tenantId, employeeId, RentalContractStatus.Inactive);
        // There are two rent rows: 999 is unpaid and 2500 is active. Only the active one is
        // expected as the flat's rent.
        await new ExpensesService(Uow(), Mapper).Create(new ExpensesCreateDTO(ExpensesType.Rent, ExpensesStatus.Unpaid, null, 999, "R0", flatId));
        await new ExpensesService(Uow(), Mapper).Create(new ExpensesCreateDTO(ExpensesType.Rent, ExpensesStatus.Active, null, 2500, "R1", flatId));

        var byLandlord = (await new FlatService(Uow(), Mapper).GetAllWithContractByLandlordId(landlordId)).ToDictionary(x => x.Flat.Id);
        var all = (await new FlatService(Uow(), Mapper).GetAllWithContract()).ToDictionary(x => x.Flat.Id);

        Assert.Equal(2500, byLandlord[flatId].Rent);
        // The empty flat has only an inactive contract and no rent rows, so in both lists its rent
        // is 0 and its current contract is null.
        Assert.Equal(0, byLandlord[emptyFlatId].Rent);
        Assert.Equal("tom@example.com", byLandlord[flatId].ActualContract.Tenant.Email);
        Assert.Equal("tom@example.com", all[flatId].ActualContract.Tenant.Email);
        Assert.Null(byLandlord[emptyFlatId].ActualContract);
        Assert.Null(all[emptyFlatId].ActualContract);
    }
}
