/*
 * A stored document as IDocumentService returns it: the create fields plus its Id.
 */
namespace BLL.DTO.Documents;

public class DocumentDTO
{
    public int Id { get; set; }
    public DateTime CreateTime { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string? Comment { get; set; }
}
