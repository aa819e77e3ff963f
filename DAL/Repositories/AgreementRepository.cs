/*
 * Gives Agreement rows the inherited BaseRepository operations over the shared EF context, with no
 * overrides of its own.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    /// <summary>
    /// Agreement repository
    /// </summary>
    internal class AgreementRepository : BaseRepository<Agreement>, IAgreementRepository
    {
        public AgreementRepository(EFDbContext context) : base(context)
        {
        }
    }
}
