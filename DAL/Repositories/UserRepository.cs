using DAL.EF;
using DAL.Entities;
using Common.Interfaces;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DAL.Repositories
{
    /// <summary>
    /// User  repository
    /// </summary>
    internal class UserRepository : BaseRepository<User>, IUserRepository
    {
        /// <summary>
        /// The base class is given the same context, so reads here and writes through the base
        /// share one change tracker.
        /// </summary>
        private readonly EFDbContext _context;
        public UserRepository(EFDbContext context) : base(context)
        {
            _context = context;
        }

        /// <summary>
        /// Get users by email
        /// </summary>
        /// <param name="email"></param>
        /// <returns>Collection of users</returns>
        public async Task<IEnumerable<User>> GetByEmail(string email)
        {
            // This returns a list, not a single user, because nothing here stops two users from
            // sharing an email. An unknown email gives an empty list.
            return await _context.Set<User>().Where(x => x.Email == email).ToListAsync();
        }

        /// <summary>
        /// Get user by id
        /// </summary>
        /// <param name="id">User id</param>
        /// <returns>User</returns>
        public async Task<User> GetById(int id)
        {
            // FindAsync looks in the context's tracked entities before querying the database. It
            // returns null for an unknown id.
            return await _context.Set<User>().FindAsync(id);
        }

        /// <summary>
        /// Get users by predicate
        /// </summary>
        /// <param name="expression">Predicate</param>
        /// <returns></returns>
        public async Task<IEnumerable<User>> GetByPredicate(Func<User, bool> expression)
        {
            // The predicate is a Func, not an Expression, so Where binds to Enumerable.Where.
            // Every user row is loaded and then filtered in memory. The results are untracked, so
            // changes made to them are not saved.
            return _context.Set<User>().AsNoTracking().Where(expression).ToList();
        }

        /// <summary>
        /// Update user
        /// </summary>
        /// <param name="item">User</param>
        public async Task Update(User item)
        {
            // Attach throws if this context already tracks another instance with the same key.
            _context.Set<User>().Attach(item);
            // Modified marks every property as changed, so the whole row is overwritten. Nothing
            // is saved here; that is left to whoever calls SaveChanges.
            _context.Entry(item).State = EntityState.Modified;
        }
    }
}
