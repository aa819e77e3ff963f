/*
 * A stored invoice: the create fields plus Id. Value is nullable and EndTime is not, and Status is
 * either Unpaid or Paid.
 */
using Common.Enums;

namespace BLL.DTO.Invoices;

public class InvoiceDTO
{
    public int Id { get; set; }
    public InvoiceStatus Status { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string? Comment { get; set; }
    public decimal? Value { get; set; }
    public DateTime CreateTime { get; set; }
    public DateTime EndTime { get; set; }
    public int FlatId { get; set; }
}
