/*
 * A stored inspection: the create fields plus Id. IInspectionService has no Update method.
 */
namespace BLL.DTO.Inspection;

public class InspectionDTO
{
    public int Id { get; set; }
    public DateTime CreateTime { get; set; }
    public int EmployeeId { get; set; }
    public int FlatId { get; set; }
}
