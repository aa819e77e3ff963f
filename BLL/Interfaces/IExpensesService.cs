/*
 * Expense operations. Create returns an ExpensesNotifyDTO rather than a bare id, and
 * GetTenantByExpensesId resolves a tenant from an expense. example/Program.cs calls
 * GenerateNewTenantInvoices for a flat after it creates an expense.
 */
using BLL.DTO.Expenses;
using BLL.DTO.Tenant;

namespace BLL.Interfaces;

/// <summary>
/// Service of expenses
/// </summary>
public interface IExpensesService
{
    Task<IEnumerable<ExpensesDTO>> GetAll();
    Task<ExpensesDTO> GetById(int? id);
    Task Delete(int? id);
    Task<IEnumerable<ExpensesDTO>> GetAllByFlatId(int flatId);
    Task<TenantDTO> GetTenantByExpensesId(int id);
    Task<ExpensesNotifyDTO> Create(ExpensesCreateDTO item);
    Task GenerateNewTenantInvoices(int flatId);
    Task Update(ExpensesUpdateDTO item);
}
