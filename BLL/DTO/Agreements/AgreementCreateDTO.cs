/*
 * Input for a new agreement on a flat. The constructor stamps CreateTime in UTC, and a Type left
 * unset is Rental, the first AgreementType member.
 */
using Common.Enums;

namespace BLL.DTO.Agreements;

public class AgreementCreateDTO
{
    public string Title { get; set; }
    public string Description { get; set; }
    public AgreementType Type { get; set; }
    public DateTime CreateTime { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public int FlatId { get; set; }

    public AgreementCreateDTO()
    {
        CreateTime = DateTime.UtcNow;
    }
}
