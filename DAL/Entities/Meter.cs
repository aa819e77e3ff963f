/*
 * Stores a meter record for a flat with type and category enums, a required decimal Value and a
 * creation time.
 */
using Common.Enums;
using Common.Interfaces;

namespace DAL.Entities
{
    /// <summary>
    /// Meter model
    /// </summary>
    public class Meter: IEntity
    {
        public int Id { get; set; }
        public DateTime CreateTime { get; set; }
        public MeterType Type { get; set; }
        public MeterCategory Category { get; set; }
        public decimal Value { get; set; }
        public int FlatId { get; set; }
        public Flat Flat { get; set; }
    }
}
