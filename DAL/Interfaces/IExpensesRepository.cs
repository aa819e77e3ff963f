using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Expenses repository
    /// </summary>
    public interface IExpensesRepository : IRepository<Expenses>
    {
    }
}
