/*
 * Central entity that agreements, equipment, inspections, meters, rental contracts, expenses and
 * invoices each point to by FlatId. It holds the address, optional account numbers, and optional
 * money and physical details. The title, description, address strings other than Apartment, and
 * both timestamps are non-nullable. The numeric and yes/no details are nullable, so an unknown
 * value stays null rather than zero or false.
 */
using Common.Enums;
using Common.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Entities
{
    /// <summary>
    /// Model of the flat
    /// </summary>
    public class Flat : IEntity
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public string Building { get; set; }
        public string? Apartment { get; set; }
        public string Postcode { get; set; }
        public int? InternalId { get; set; }
        public string? AccountNumber { get; set; }
        public string? AccountNumber2 { get; set; }
        public string? AccountNumber3 { get; set; }

        public decimal? Balance { get; set; }
        public decimal? Price { get; set; }
        public double? Size { get;set; }
        public int? CountRooms { get; set; }
        public decimal? Deposit { get; set; }
        public decimal? AdminFees { get; set; }
        public double? Floor { get; set; }
        public bool? HasBalcony { get; set; }
        public bool? HasTerrace { get; set; }
        public int? CountParkingSpots { get; set; }
        public bool? PetAllowed { get; set; }
        public DateTime? YearBuilt { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// LandlordId is nullable, so a flat can be stored without a landlord, and Landlord is then
        /// null.
        /// </summary>
        public int? LandlordId { get; set; }
        public Landlord? Landlord { get; set; }
        /// <summary>
        /// Each collection starts as an empty list, so a flat built in code can take children at
        /// once; FlatRepository.GetFullModels fills them through Include, but it issues none for
        /// Landlord.
        /// </summary>
        public List<Agreement> Agreements { get; set; }=new List<Agreement>();
        public List<Equipment> Equipments { get; set; }=new List<Equipment>();
        public List<Inspection> Inspections { get; set; }= new List<Inspection>();
        public List<Meter> Meters { get; set; }= new List<Meter>();
        public List<RentalContract> RentalContracts { get; set; }=new List<RentalContract>();
        public List<Expenses> Expenses { get; set; } = new List<Expenses>();
        public List<Invoice> Invoices { get; set; }= new List<Invoice>();
    }
}
