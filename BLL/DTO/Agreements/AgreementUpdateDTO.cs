/*
 * Changes for the agreement chosen by Id. It has no CreateTime or FlatId, so an update built from
 * it carries no values for them.
 */
using Common.Enums;

namespace BLL.DTO.Agreements;

public class AgreementUpdateDTO
{
    public int Id { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public AgreementType Type { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
}
