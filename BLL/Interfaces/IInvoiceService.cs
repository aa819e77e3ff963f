/*
 * Invoice operations. Besides the per-flat list, GetAllByLandlordId lists invoices by landlord.
 * GetById and Delete take a nullable id, and Create returns an int.
 */
using BLL.DTO.Invoices;

namespace BLL.Interfaces;

/// <summary>
/// Service of invoice
/// </summary>
public interface IInvoiceService
{
    Task<IEnumerable<InvoiceDTO>> GetAll();
    Task<InvoiceDTO> GetById(int? id);
    Task Delete(int? id);
    Task<IEnumerable<InvoiceDTO>> GetAllByFlatId(int flatId);
    Task<IEnumerable<InvoiceDTO>> GetAllByLandlordId(int landlordId);
    Task<int> Create(InvoiceCreateDTO item);
    Task Update(InvoiceUpdateDTO item);
}
