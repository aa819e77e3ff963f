/*
 * Tests the services that keep a flat's records, and documents, each on a new database. Most tests
 * follow the same round: create a record for the flat from CreateRentedFlat, find it as the only
 * one listed for that flat, update it, read the change back by id, then delete it and see the list
 * empty. Rental contracts skip the create step, inspections skip the update, and documents need no
 * flat.
 */
using BLL.DTO.Agreements;
using BLL.DTO.Documents;
using BLL.DTO.Equipment;
using BLL.DTO.Inspection;
using BLL.DTO.Invoices;
using BLL.DTO.Meter;
using BLL.DTO.RentalContract;
using BLL.Services;
using Common.Enums;

namespace Tests;

/// <summary>
/// What is kept of a flat: contracts, agreements, equipment, inspections, meters, invoices; and documents
/// </summary>
public class FlatRecordTests : ServiceTest
{
    [Fact]
    public async Task RentalContracts_CreateGetListByFlatUpdateDelete()
    {
        var (_, _, _, flatId) = await CreateRentedFlat();
        var service = () => new RentalContractService(Uow(), Mapper);
        // CreateRentedFlat already made an active contract, so the test picks that one up instead
        // of creating another.
        var id = Assert.Single(await service().GetAllByFlatId(flatId)).Id;

        await service().Update(new RentalContractUpdateDTO { Id = id, Status = RentalContractStatus.Inactive, StartDate = DateTime.UtcNow, EndDate = DateTime.UtcNow.AddYears(2), RentPrice = 2700 });
        var contract = await service().GetById(id);
        // GetAll is expected to return the contract with its tenant filled in, and the tenant's
        // email is the one CreateRentedFlat used.
        Assert.Equal((RentalContractStatus.Inactive, 2700m, "tom@example.com"), (contract.Status, contract.RentPrice, Assert.Single(await service().GetAll()).Tenant.Email));

        await service().Delete(id);
        // After the delete, GetById is expected to return null rather than throw.
        Assert.Null(await service().GetById(id));
    }

    [Fact]
    public async Task Agreements_CreateGetListByFlatUpdateDelete()
    {
        var (_, _, _, flatId) = await CreateRentedFlat();
        var service = () => new AgreementService(Uow(), Mapper);

        var id = await service().Create(new AgreementCreateDTO { Title = "Lease", Description = "One year", Type = AgreementType.Rental, FlatId = flatId });
        Assert.Equal(id, Assert.Single(await service().GetAllByFlatId(flatId)).Id);
        await service().Update(new AgreementUpdateDTO { Id = id, Title = "Lease annex", Description = "Two years", Type = AgreementType.Annex });
        var agreement = await service().GetById(id);
        Assert.Equal((AgreementType.Annex, "Lease annex"), (agreement.Type, agreement.Title));

        await service().Delete(id);
        Assert.Empty(await service().GetAll());
    }

    [Fact]
    public async Task Equipment_CreateGetListByFlatUpdateDelete()
    {
        var (_, _, _, flatId) = await CreateRentedFlat();
        var service = () => new EquipmentService(Uow(), Mapper);

        var id = await service().Create(new EquipmentCreateDTO { Title = "Fridge", Description = "White", FlatId = flatId });
        Assert.Equal(id, Assert.Single(await service().GetAllByFlatId(flatId)).Id);
        await service().Update(new EquipmentUpdateDTO { Id = id, Title = "Fridge", Description = "Steel", Comment = "new" });
        Assert.Equal("Steel", (await service().GetById(id)).Description);

        await service().Delete(id);
        Assert.Empty(await service().GetAll());
    }

    [Fact]
    public async Task Inspections_CreateGetListByFlatDelete()
    {
        var (_, employeeId, _, flatId) = await CreateRentedFlat();
        var service = () => new InspectionService(Uow(), Mapper);

        var id = await service().Create(new InspectionCreateDTO { EmployeeId = employeeId, FlatId = flatId });
        Assert.Equal(id, Assert.Single(await service().GetAllByFlatId(flatId)).Id);
        // Reading EmployeeId back by id checks that the link to the employee from CreateRentedFlat
        // was stored.
        Assert.Equal(employeeId, (await service().GetById(id)).EmployeeId);

        await service().Delete(id);
        Assert.Empty(await service().GetAll());
    }

    [Fact]
    public async Task Meters_CreateGetListByFlatUpdateDelete()
    {
        var (_, _, _, flatId) = await CreateRentedFlat();
        var service = () => new MeterService(Uow(), Mapper);

        var id = await service().Create(new MeterCreateDTO { Type = MeterType.Water, Category = MeterCategory.Main, Value = 12.5m, FlatId = flatId });
        Assert.Equal(id, Assert.Single(await service().GetAllByFlatId(flatId)).Id);
        await service().Update(new MeterUpdateDTO { Id = id, Type = MeterType.Water, Category = MeterCategory.Main, Value = 14m });
        // The reading is a decimal, and the update from 12.5 to 14 must show when read back by id.
        Assert.Equal(14m, (await service().GetById(id)).Value);

        await service().Delete(id);
        Assert.Empty(await service().GetAll());
    }

    [Fact]
    public async Task Invoices_CreateGetListByFlatAndLandlordUpdateDelete()
    {
        var (landlordId, _, _, flatId) = await CreateRentedFlat();
        // A second landlord's flat, whose invoice both the by-flat list and the by-landlord list
        // must leave out.
        var otherFlatId = await CreateFlat(await CreateLandlord(), "Other flat");
        var service = () => new InvoiceService(Uow(), Mapper);

        var id = await service().Create(new InvoiceCreateDTO { Title = "Repair", Description = "Tap", Value = 300, EndTime = DateTime.UtcNow.AddDays(14), FlatId = flatId });
        await service().Create(new InvoiceCreateDTO { Title = "Paint", Description = "Walls", Value = 900, FlatId = otherFlatId });
        Assert.Equal(id, Assert.Single(await service().GetAllByFlatId(flatId)).Id);
        // An invoice holds only a FlatId, so GetAllByLandlordId must reach it through the flat's
        // landlord. Only the invoice on this landlord's flat counts.
        Assert.Equal(id, Assert.Single(await service().GetAllByLandlordId(landlordId)).Id);

        await service().Update(new InvoiceUpdateDTO { Id = id, Status = InvoiceStatus.Paid, Title = "Repair", Description = "Tap", Value = 300 });
        Assert.Equal(InvoiceStatus.Paid, (await service().GetById(id)).Status);

        await service().Delete(id);
        // After the delete, only the other flat's invoice is left.
        Assert.Single(await service().GetAll());
    }

    [Fact]
    public async Task Documents_CreateGetListDelete()
    {
        var service = () => new DocumentService(Uow(), Mapper);

        // Create returns the new id, and both GetById and GetAll must give it back.
        var id = await service().Create(new DocumentCreateDTO { Title = "House rules", Description = "No smoking" });
        Assert.Equal("House rules", (await service().GetById(id)).Title);
        Assert.Equal(id, Assert.Single(await service().GetAll()).Id);

        await service().Delete(id);
        Assert.Empty(await service().GetAll());
    }
}
