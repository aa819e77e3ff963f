using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Employee repository
    /// </summary>
    public interface IEmployeeRepository : IRepository<Employee>
    {
    }
}
