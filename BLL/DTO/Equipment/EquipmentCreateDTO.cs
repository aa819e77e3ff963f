/*
 * Input for a new piece of equipment in the flat given by FlatId. The constructor stamps
 * CreateTime in UTC.
 */
namespace BLL.DTO.Equipment;

public class EquipmentCreateDTO
{
    public string Title { get; set; }
    public string Description { get; set; }
    public string? Comment { get; set; }
    public DateTime CreateTime { get; set; }
    public int FlatId { get; set; }

    public EquipmentCreateDTO()
    {
        CreateTime = DateTime.UtcNow;
    }
}
