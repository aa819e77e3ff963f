/*
 * Records one piece of equipment belonging to a flat through the required FlatId, with title,
 * description, comment and creation time.
 */
using Common.Interfaces;

namespace DAL.Entities
{
   /// <summary>
   /// Model of equipment
   /// </summary>
   public class Equipment : IEntity
   {
      public int Id { get; set; }
      public string Title { get; set; }
      public string Description { get; set; }
      public string Comment { get; set; }
      public DateTime CreateTime { get; set; }
      public int FlatId { get; set; }
      public Flat Flat { get; set; }
   }
}
