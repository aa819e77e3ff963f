/*
 * Holds a document's title, description, comment and creation time; unlike the other entities here
 * it carries no flat reference.
 */
namespace DAL.Entities
{
    /// <summary>
    /// Document model
    /// </summary>
    public class Document 
    {
        public int Id { get; set; }
        public DateTime CreateTime { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Comment { get; set; }
    }
}
