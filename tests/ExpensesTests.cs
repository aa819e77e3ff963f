/*
 * Tests ExpensesService on a new database for each test, using the flat that CreateRentedFlat lets
 * to a tenant. One test takes a single expense through create, list by flat, update, read back and
 * delete. Another checks the tenant and the total that come back when an expense is created. The
 * third checks the monthly charges that GenerateNewTenantInvoices adds to a flat.
 */
using BLL.DTO.Expenses;
using BLL.Services;
using Common.Enums;

namespace Tests;

/// <summary>
/// Expenses, the tenant's notification and the monthly charges
/// </summary>
public class ExpensesTests : ServiceTest
{
    [Fact]
    public async Task Expenses_CreateGetListByFlatUpdateDelete()
    {
        var (_, _, _, flatId) = await CreateRentedFlat();
        // A factory rather than one instance, so each call gets its own UnitOfWork and context,
        // and each read goes to the database instead of to entities an earlier call is still
        // tracking.
        var service = () => new ExpensesService(Uow(), Mapper);

        var id = (await service().Create(new ExpensesCreateDTO { Type = ExpensesType.Gas, Status = ExpensesStatus.Unpaid, Value = 80, AccountNumber = "G1", FlatId = flatId })).expensesId;
        Assert.Equal(id, Assert.Single(await service().GetAllByFlatId(flatId)).Id);

        await service().Update(new ExpensesUpdateDTO { Id = id, Type = ExpensesType.Gas, Status = ExpensesStatus.Paid, Value = 85, AccountNumber = "G1" });
        var expenses = await service().GetById(id);
        Assert.Equal((ExpensesStatus.Paid, 85m), (expenses.Status, expenses.Value));

        await service().Delete(id);
        Assert.Empty(await service().GetAll());
    }

    [Fact]
    public async Task Notification_NamesTenant_AndSumsTheFlatsUnpaidChargesButPay()
    {
        var (landlordId, _, _, flatId) = await CreateRentedFlat();
        var emptyFlatId = await CreateFlat(landlordId, "Empty flat");
        var service = () => new ExpensesService(Uow(), Mapper);

        // The empty flat has no contract, so creating its expense returns no tenant. Its 1000 must
        // also stay out of the rented flat's total below.
        var emptyFlatNotify = await service().Create(new ExpensesCreateDTO(ExpensesType.Gas, ExpensesStatus.Unpaid, null, 1000, "E1", emptyFlatId));
        Assert.Null(emptyFlatNotify.Tenant);
        await service().Create(new ExpensesCreateDTO(ExpensesType.Rent, ExpensesStatus.Unpaid, null, 100, "R1", flatId));
        await service().Create(new ExpensesCreateDTO(ExpensesType.Utilities, ExpensesStatus.Paid, null, 50, "U1", flatId));
        await service().Create(new ExpensesCreateDTO(ExpensesType.Pay, ExpensesStatus.Unpaid, null, 30, "P1", flatId));
        var notify = await service().Create(new ExpensesCreateDTO(ExpensesType.Administration, ExpensesStatus.Unpaid, null, 10, "A1", flatId));

        Assert.Equal("tom@example.com", notify.Tenant.Email);
        // The expected total works out as rent 100 plus administration 10, which is 110. The paid
        // utilities 50 and the unpaid Pay 30 are left out.
        Assert.Equal(110, notify.Value);
        Assert.Equal("tom@example.com", (await service().GetTenantByExpensesId(notify.expensesId)).Email);
        Assert.Null(await service().GetTenantByExpensesId(emptyFlatNotify.expensesId));
        // No expense in this database has id 999, so no tenant is found.
        Assert.Null(await service().GetTenantByExpensesId(999));
    }

    [Fact]
    public async Task MonthlyCharges_CopyLatestUnpaidValueAndAccountOfEachType_OrZero()
    {
        var (_, _, _, flatId) = await CreateRentedFlat();
        var service = () => new ExpensesService(Uow(), Mapper);
        // CreateTime is set a month back so that this rent is the older of the two unpaid rents.
        await service().Create(new ExpensesCreateDTO(ExpensesType.Rent, ExpensesStatus.Unpaid, null, 100, "R-old", flatId) { CreateTime = DateTime.UtcNow.AddMonths(-1) });
        await service().Create(new ExpensesCreateDTO(ExpensesType.Rent, ExpensesStatus.Unpaid, null, 120, "R-new", flatId));
        await service().Create(new ExpensesCreateDTO(ExpensesType.Utilities, ExpensesStatus.Paid, null, 70, "U-paid", flatId));
        // This is the largest id before generation, so any row with a higher id was added by
        // GenerateNewTenantInvoices.
        var before = (await service().GetAllByFlatId(flatId)).Max(x => x.Id);

        await service().GenerateNewTenantInvoices(flatId);

        var charges = (await service().GetAllByFlatId(flatId)).Where(x => x.Id > before).ToDictionary(x => x.Type);
        // Assert.Equal compares the keys as a sequence, so the test expects exactly one new row
        // per type, in this order.
        Assert.Equal(new[] { ExpensesType.Rent, ExpensesType.Administration, ExpensesType.Utilities, ExpensesType.Gas }, charges.Keys);
        Assert.All(charges.Values, x => Assert.Equal(ExpensesStatus.Unpaid, x.Status));
        Assert.Equal((120m, "R-new"), (charges[ExpensesType.Rent].Value.Value, charges[ExpensesType.Rent].AccountNumber));
        Assert.Equal((0m, "0000"), (charges[ExpensesType.Administration].Value.Value, charges[ExpensesType.Administration].AccountNumber));
        // The only utilities row is paid, so nothing is copied from it and a zero value with this
        // account string is expected. Gas, which has no row at all, gets the same.
        Assert.Equal((0m, "000"), (charges[ExpensesType.Utilities].Value.Value, charges[ExpensesType.Utilities].AccountNumber));
        Assert.Equal((0m, "000"), (charges[ExpensesType.Gas].Value.Value, charges[ExpensesType.Gas].AccountNumber));
    }
}
