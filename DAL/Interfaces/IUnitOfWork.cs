/*
 * Bundles one repository per entity behind a single disposable object with Commit.
 * example/Program.cs wraps each new UnitOfWork around a new EFDbContext and hands one to each
 * service, so work from one call reaches the next only through the database.
 */
namespace DAL.Interfaces
{
    /// <summary>
    /// Unit of work over the repositories
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        IDocumentRepository DocumentRepository { get; }
        IUserRepository UserRepository { get; }
        ILandlordRepository LandlordRepository { get; }
        IEmployeeRepository EmployeeRepository { get; }
        ITenantRepository TenantRepository { get; }
        IFlatRepository FlatRepository { get; }
        IEquipmentRepository EquipmentRepository { get; }
        IInspectionRepository InspectionRepository { get; }
        IRentalContractRepository RentalContractRepository { get; }
        IAgreementRepository AgreementRepository { get; }
        IMeterRepository MeterRepository { get; }
        IInvoiceRepository InvoiceRepository { get; }
        IExpensesRepository ExpensesRepository { get; }
        /// <summary>
        /// Commit is synchronous, while every repository method shown returns a Task.
        /// </summary>
        void Commit();
    }
}
