/*
 * Stored equipment as IEquipmentService returns it: the create fields plus Id.
 */
namespace BLL.DTO.Equipment;

public class EquipmentDTO
{
    public int Id { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string? Comment { get; set; }
    public DateTime CreateTime { get; set; }
    public int FlatId { get; set; }
}
