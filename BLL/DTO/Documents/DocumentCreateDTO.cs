/*
 * Input for a new document, with no flat id. CreateTime is stamped in UTC and Comment may be null.
 */
namespace BLL.DTO.Documents;

public class DocumentCreateDTO
{
    public DateTime CreateTime { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string? Comment { get; set; }

    public DocumentCreateDTO()
    {
        CreateTime = DateTime.UtcNow;
    }
}
