/*
 * A generic CRUD contract for entity repositories. Filters are Func<T, bool> delegates, which are
 * plain code rather than expression trees. Delete removes either one row by id or the rows a
 * predicate matches.
 */
namespace DAL.Interfaces
{
    /// <summary>
    /// Base repository
    /// </summary>
    /// <typeparam name="T">Entity</typeparam>
    public interface IRepository<T> where T : class
    {
        Task<IEnumerable<T>> GetAll();
        Task<T> GetByID(int id);
        Task<IEnumerable<T>> GetByPredicate(Func<T, bool> expression);
        Task Create(T item);
        Task Update(T item);
        Task Delete(int id);
        Task Delete(Func<T, bool> expression);
    }
}
