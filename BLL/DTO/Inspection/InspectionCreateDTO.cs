/*
 * Input for an inspection: which employee, which flat, and a CreateTime stamped in UTC.
 */
namespace BLL.DTO.Inspection;

public class InspectionCreateDTO
{
    public DateTime CreateTime { get; set; }
    public int EmployeeId { get; set; }
    public int FlatId { get; set; }

    public InspectionCreateDTO()
    {
        CreateTime = DateTime.UtcNow;
    }
}
