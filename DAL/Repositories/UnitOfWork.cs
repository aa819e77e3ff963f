/*
 * Groups all repositories around one EF context so that their staged changes are saved together.
 * Each property creates its repository on first access and caches it in a field. Every repository
 * receives the same context, so adds, updates and deletes from different repositories go into one
 * change tracker. Commit writes them with SaveChanges and prints and rethrows any failure. In
 * every case it then drops the cached repositories, so later property reads build new ones over
 * the same context. Dispose disposes that context, so the UnitOfWork owns it once constructed.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using System;

namespace DAL.Repositories
{
    public class UnitOfWork : IUnitOfWork
    {
        /// <summary>
        /// The single context handed to every repository; its change tracker outlives Commit, since
        /// only the repository references are reset.
        /// </summary>
        private readonly EFDbContext _context;
        private IDocumentRepository _documentRepository;
        /// <summary>
        /// Cached repository instances, null until their property is first read and null again
        /// after Commit; reading one of these fields directly returns null until its property has
        /// run.
        /// </summary>
        public IUserRepository _userRepository;
        public ILandlordRepository _landlordRepository;
        public IEmployeeRepository _employeeRepository;
        public ITenantRepository _tenantRepository;
        public IFlatRepository _flatRepository;
        public IEquipmentRepository _equipmentRepository;
        public IInspectionRepository _inspectionRepository;
        public IRentalContractRepository _rentalContractRepository;
        public IAgreementRepository _agreementRepository;
        public IMeterRepository _meterRepository;
        public IInvoiceRepository _invoiceRepository;
        public IExpensesRepository _expensesRepository;
        /// <summary>
        /// Stores the context without creating any repository; nothing is built until a property is
        /// read.
        /// </summary>
        public UnitOfWork(EFDbContext context)
        {
            _context = context;
        }
        /// <summary>
        /// Every property follows the same pattern: create the repository on first read, then
        /// return the cached instance, so repeated reads between commits give the same object.
        /// </summary>
        public IDocumentRepository DocumentRepository
        {
            get
            {
                if (_documentRepository == null)
                {
                    _documentRepository = new DocumentRepository(_context);
                }

                return _documentRepository;
            }
        }
        /// <summary>
        /// UserRepository keeps its own reference to the context, but it is this same instance, so
        /// user changes join the same save.
        /// </summary>
        public IUserRepository UserRepository
        {
            get
            {
                if (_userRepository == null)
                {
                    _userRepository = new UserRepository(_context);
                }

                return _userRepository;
            }
        }
        public ILandlordRepository LandlordRepository
        {
            get
            {
                if (_landlordRepository == null)
                {
                    _landlordRepository = new LandlordRepository(_context);
                }

                return _landlordRepository;
            }
        }
        public IEmployeeRepository EmployeeRepository
        {
            get
            {
                if (_employeeRepository == null)
                {
                    _employeeRepository = new EmployeeRepository(_context);
                }

                return _employeeRepository;
            }
        }
        public ITenantRepository TenantRepository
        {
            get
            {
                if (_tenantRepository == null)
                {
                    _tenantRepository = new TenantRepository(_context);
                }

                return _tenantRepository;
            }
        }
        public IFlatRepository FlatRepository
        {
            get
            {
                if (_flatRepository == null)
                {
                    _flatRepository = new FlatRepository(_context);
                }

                return _flatRepository;
            }
        }
        public IEquipmentRepository EquipmentRepository
        {
            get
            {
                if (_equipmentRepository == null)
                {
                    _equipmentRepository = new EquipmentRepository(_context);
                }

                return _equipmentRepository;
            }
        }
        public IInspectionRepository InspectionRepository
        {
            get
            {
                if (_inspectionRepository == null)
                {
                    _inspectionRepository = new InspectionRepository(_context);
                }

                return _inspectionRepository;
            }
        }
        public IRentalContractRepository RentalContractRepository
        {
            get
            {
                if (_rentalContractRepository == null)
                {
                    _rentalContractRepository = new RentalContractRepository(_context);
                }

                return _rentalContractRepository;
            }
        }
        public IAgreementRepository AgreementRepository
        {
            get
            {
                if (_agreementRepository == null)
                {
                    _agreementRepository = new AgreementRepository(_context);
                }

                return _agreementRepository;
            }
        }
        public IMeterRepository MeterRepository
        {
            get
            {
                if (_meterRepository == null)
                {
                    _meterRepository = new MeterRepository(_context);
                }

                return _meterRepository;
            }
        }
        public IInvoiceRepository InvoiceRepository
        {
            get
            {
                if (_invoiceRepository == null)
                {
                    _invoiceRepository = new InvoiceRepository(_context);
                }

                return _invoiceRepository;
            }
        }
        public IExpensesRepository ExpensesRepository
        {
            get
            {
                if (_expensesRepository == null)
                {
                    _expensesRepository = new ExpensesRepository(_context);
                }

                return _expensesRepository;
            }
        }

        /// <summary>
        /// Saves every change staged through any repository in a single SaveChanges call.
        /// </summary>
        public void Commit()
        {
            try
            {
                _context.SaveChanges();
            }
            catch (Exception ex)
            {
                // The exception is written to the console and rethrown unchanged, so callers still
                // see the failure.
                Console.WriteLine(ex);
                throw;
            }
            finally
            {
                // Runs after success and failure alike, so a failed save still discards the cached
                // repositories; the entities staged in the context are not cleared by this.
                resetRepositories();
            }
        }

        /// <summary>
        /// Nulls each of the thirteen cached fields; a repository field added to the class must
        /// also be cleared here, or it will survive Commit.
        /// </summary>
        private void resetRepositories()
        {
            _documentRepository = null;
            _userRepository = null;
            _landlordRepository = null;
            _employeeRepository = null;
            _tenantRepository = null;
            _flatRepository = null;
            _equipmentRepository = null;
            _inspectionRepository = null;
            _rentalContractRepository = null;
            _agreementRepository = null;
            _meterRepository = null;
            _invoiceRepository = null;
            _expensesRepository = null;
        }

        /// <summary>
        /// Disposes the context given to the constructor; repositories handed out earlier then hold
        /// a disposed context and cannot be used.
        /// </summary>
        public void Dispose()
        {
            _context.Dispose();
        }
    }
}
