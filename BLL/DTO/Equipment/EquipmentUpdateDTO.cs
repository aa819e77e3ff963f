/*
 * Edits Title, Description and Comment of the equipment with this Id.
 */
namespace BLL.DTO.Equipment;

public class EquipmentUpdateDTO
{
    public int Id { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string? Comment { get; set; }
}
