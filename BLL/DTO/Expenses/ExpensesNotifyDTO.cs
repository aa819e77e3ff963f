/*
 * The result of IExpensesService.Create: the expense id, a tenant that may be null, and an amount.
 */
using BLL.DTO.Tenant;

namespace BLL.DTO.Expenses;

public class ExpensesNotifyDTO
{
    public int expensesId { get; set; }
    public TenantDTO? Tenant { get; set; }
    public decimal? Value { get; set; }
}
