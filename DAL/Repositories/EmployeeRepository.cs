/*
 * Gives Employee rows the BaseRepository operations unchanged; reads issue no Include for their
 * inspections or contracts.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    /// <summary>
    /// Employee repository
    /// </summary>
    internal class EmployeeRepository : BaseRepository<Employee>, IEmployeeRepository
    {
        public EmployeeRepository(EFDbContext context) : base(context)
        {
        }
    }
}
