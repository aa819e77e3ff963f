/*
 * Extends User with an account number and a comment, both kept in the Landlords table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Entities
{
 /// <summary>
 /// Landlord model
 /// </summary>
 [Table("Landlords")]
 public class Landlord : User
 {
        public string AccountNumber { get; set; }
        public string Comment { get; set; }
 }
}
