/*
 * Changes Type, Category and Value of the meter with this Id. It has no CreateTime or FlatId.
 */
using Common.Enums;

namespace BLL.DTO.Meter;

public class MeterUpdateDTO
{
    public int Id { get; set; }
    public MeterType Type { get; set; }
    public MeterCategory Category { get; set; }
    public decimal Value { get; set; }
}
