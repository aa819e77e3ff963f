/*
 * Gives Expenses rows the inherited BaseRepository operations unchanged, over the context that
 * UnitOfWork shares among its repositories.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
namespace DAL.Repositories
{
    /// <summary>
    /// Expenses repository
    /// </summary>
    internal class ExpensesRepository : BaseRepository<Expenses>, IExpensesRepository
    {
        public ExpensesRepository(EFDbContext context) : base(context)
        {
        }
    }
}
