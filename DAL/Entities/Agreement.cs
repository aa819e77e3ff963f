/*
 * Describes an agreement tied to exactly one flat through the required FlatId, with a type from
 * AgreementType and optional start and end dates that may be left unset.
 */
using Common.Enums;
using Common.Interfaces;

namespace DAL.Entities
{
    /// <summary>
    /// Agreement model
    /// </summary>
    public class Agreement : IEntity
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public AgreementType Type { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int FlatId { get; set; }
        public Flat Flat { get; set; }
    }
}
