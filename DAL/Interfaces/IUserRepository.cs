/*
 * Narrow access to users: fetch by id or by predicate, and update. It does not extend IRepository
 * and has no Create or Delete.
 */
using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// User repository
    /// </summary>
    public interface IUserRepository
    {
        Task<User> GetById(int id);
        Task<IEnumerable<User>> GetByPredicate(Func<User, bool> expression);
        Task Update(User item);
    }
}
