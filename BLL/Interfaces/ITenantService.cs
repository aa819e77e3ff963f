/*
 * Tenant operations. GetById may return null, and Block defaults blocked to true, whereas the
 * employee and landlord services require the flag.
 */
using BLL.DTO.Tenant;

namespace BLL.Interfaces;

/// <summary>
/// Service of tenant
/// </summary>
public interface ITenantService
{
    Task<IEnumerable<TenantDTO>> GetAll();
    Task<TenantDTO?> GetById(int? id);
    Task Delete(int? id);
    Task Create(TenantCreateDTO item);
    Task Update(TenantUpdateDTO item);
    Task Block(int id, bool blocked = true);
}
