/*
 * Implements the data access shared by every repository. The constructor caches the context and
 * its DbSet<T>, and the reads query that set. Create, Update and Delete only stage changes in the
 * context's change tracker. Those changes reach the database when UnitOfWork.Commit calls
 * SaveChanges.
 */
using DAL.EF;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace DAL.Repositories
{
    /// <summary>
    /// Base repository
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal abstract class BaseRepository<T> : IRepository<T> where T : class
    {
        internal EFDbContext _context;
        internal DbSet<T> _dbSet;
        protected BaseRepository(EFDbContext context)
        {
            _context = context;
            _dbSet = context.Set<T>();

        }

        public virtual async Task<IEnumerable<T>> GetAll()
        {
            return await _dbSet.ToListAsync();
        }
        public virtual async Task<T> GetByID(int id)
        {
            return await _dbSet.FindAsync(id);
        }
        /// <summary>
        /// The predicate is a Func, not an Expression, so Where runs in memory after the whole
        /// table is read; AsNoTracking leaves the results detached until they are passed to Update.
        /// </summary>
        public virtual async Task<IEnumerable<T>> GetByPredicate(Func<T, bool> expression)
        {
            return _dbSet.AsNoTracking().Where(expression).ToList();
        }
        public virtual async Task Create(T item)
        {
            await _dbSet.AddAsync(item);
        }
        public virtual async Task Update(T item)
        {
            // Attaching and then setting Modified marks every property as changed, so the next
            // save writes all columns of the row from item.
            _dbSet.Attach(item);
            _context.Entry(item).State = EntityState.Modified;
        }
        public virtual async Task Delete(int id)
        {
            T entityToDelete = _dbSet.Find(id);
            if (_context.Entry(entityToDelete).State == EntityState.Detached)
            {
                _dbSet.Attach(entityToDelete);
            }

            _dbSet.Remove(entityToDelete);
        }
        public virtual async Task Delete(Func<T, bool> expression)
        {
            var entityToDelete = _dbSet.Where(expression);

            _dbSet.RemoveRange(entityToDelete);
        }
    }

}
