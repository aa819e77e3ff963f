/*
 * A stored meter entry: the create fields plus Id. Value is a non-nullable decimal.
 */
using Common.Enums;

namespace BLL.DTO.Meter;

public class MeterDTO
{
    public int Id { get; set; }
    public DateTime CreateTime { get; set; }
    public MeterType Type { get; set; }
    public MeterCategory Category { get; set; }
    public decimal Value { get; set; }
    public int FlatId { get; set; }
}
