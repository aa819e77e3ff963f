/*
 * Reads and writes expense records through a unit of work and converts between entities and DTOs
 * with AutoMapper. Writes go through the repository and are then committed on the unit of work.
 * Create saves the new expense, then looks up the flat's active tenant and totals that flat's
 * unpaid charges for a notification. GenerateNewTenantInvoices adds four new unpaid charges (rent,
 * administration, utilities and gas) based on the latest unpaid ones, and commits them once at the
 * end.
 */
using AutoMapper;
using BLL.DTO.Expenses;
using BLL.DTO.Tenant;
using BLL.Interfaces;
using DAL.Entities;
using DAL.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BLL.Services
{
    public class ExpensesService : IExpensesService
    {
        /// <summary>
        /// Both dependencies are assigned only in the constructor and shared by every method.
        /// </summary>
        IUnitOfWork _uow;
        IMapper _mapper;
        public ExpensesService(IUnitOfWork uow, IMapper mapper)
        {
            _uow = uow;
            _mapper = mapper;
        }

        public async Task<IEnumerable<ExpensesDTO>> GetAll()
        {
            var allExpenses = await _uow.ExpensesRepository.GetAll();
            var allExpensesDTOs = _mapper.Map<IEnumerable<Expenses>, IEnumerable<ExpensesDTO>>(allExpenses);
            return allExpensesDTOs;
        }

        /// <summary>
        /// A null id throws InvalidOperationException at id.Value before any repository call.
        /// </summary>
        public async Task<ExpensesDTO> GetById(int? id)
        {
            var expenses = await _uow.ExpensesRepository.GetByID(id.Value);
            var expensesDTO = _mapper.Map<Expenses, ExpensesDTO>(expenses);
            return expensesDTO;
        }

        public async Task Delete(int? id)
        {
            // The caller must pass a non-null id, because id.Value throws on null.
            await _uow.ExpensesRepository.Delete(id.Value);
            _uow.Commit();
        }

        public async Task<IEnumerable<ExpensesDTO>> GetAllByFlatId(int flatId)
        {
            var allExpenses = await _uow.ExpensesRepository.GetByPredicate(x => x.FlatId == flatId);
            var allExpensesDTOs = _mapper.Map<IEnumerable<Expenses>, IEnumerable<ExpensesDTO>>(allExpenses);
            return allExpensesDTOs;
        }
        public async Task<TenantDTO> GetTenantByExpensesId(int id)
        {
            // If no expense matches, FirstOrDefault()?.FlatId is null and the flat predicate
            // matches nothing. The flat, the tenant and the value passed to the mapper then all
            // become null.
            var expenses = await _uow.ExpensesRepository.GetByPredicate(x => x.Id == id);
            var flat = (await _uow.FlatRepository.GetFullModels(x => x.Id == expenses.FirstOrDefault()?.FlatId)).FirstOrDefault();
            // Takes the first Active contract in the flat's RentalContracts order. A flat with no
            // active contract yields a null tenant.
            var tenant = flat?.RentalContracts.Where(x => x.Status == Common.Enums.RentalContractStatus.Active).FirstOrDefault()?.Tenant;
            var tenantDTO = _mapper.Map<Tenant, TenantDTO>(tenant);
            return tenantDTO;
        }
        public async Task<ExpensesNotifyDTO> Create(ExpensesCreateDTO item)
        {
            var expenses = _mapper.Map<Expenses>(item);
            await _uow.ExpensesRepository.Create(expenses);
            // The commit runs before the queries below. The new expense is therefore saved before
            // the unpaid total is computed and before its Id is read into the result.
            _uow.Commit();
            var flats = await _uow.FlatRepository.GetFullModels(x => x.Id == item.FlatId);
            var flat = flats.FirstOrDefault();
            var tenant = flat?.RentalContracts.Where(x => x.Status == Common.Enums.RentalContractStatus.Active).FirstOrDefault()?.Tenant;
            // Filters on item.FlatId rather than on the saved entity, so every unpaid expense of
            // that flat is included.
            var tenantExpenses = await _uow.ExpensesRepository.GetByPredicate(x => x.FlatId == item.FlatId && x.Status == Common.Enums.ExpensesStatus.Unpaid);
            var tenantExpensesList = tenantExpenses.ToList();
            // Pay entries are dropped so that only charges are summed. For example, unpaid Rent
            // 500, Gas 40 and Pay 200 give a Value of 540.
            tenantExpensesList.RemoveAll(x => x.Type == Common.Enums.ExpensesType.Pay);
            var expensesNotifyDTO = new ExpensesNotifyDTO()
            {
                expensesId = expenses.Id,
                Tenant = _mapper.Map<TenantDTO>(tenant),
                Value = tenantExpensesList.Sum(x => x.Value),
            };
            return expensesNotifyDTO;
        }
        public async Task GenerateNewTenantInvoices(int flatId)
        {
            // The flat must exist: a null flat throws a NullReferenceException at flat.Expenses on
            // the next line.
            var flat = (await _uow.FlatRepository.GetFullModels(x => x.Id == flatId)).FirstOrDefault();
            // This deferred query is enumerated separately by each Add helper, and each helper
            // filters it by its own type.
            var costs = flat.Expenses.Where(x => x.Status == Common.Enums.ExpensesStatus.Unpaid);
            await AddRent(costs, flatId);
            await AddAdministrations(costs, flatId);
            await AddUtilities(costs, flatId);
            await AddGas(costs, flatId);
            // The four helpers only stage new entries, so this single commit saves all of them
            // together.
            _uow.Commit();
        }
        public async Task Update(ExpensesUpdateDTO item)
        {
            // An unknown Id leaves the method without changes and without an error.
            var oldItem = await _uow.ExpensesRepository.GetByID(item.Id);
            if (oldItem != null)
            {
                // Maps onto the loaded entity, so members the DTO does not map keep their stored
                // values.
                var updatedItem = _mapper.Map<ExpensesUpdateDTO, Expenses>(item, oldItem);
                await _uow.ExpensesRepository.Update(updatedItem);
                _uow.Commit();
            }
        }
        private async Task AddRent(IEnumerable<Expenses> costs, int flatId)
        {
            // Picks the unpaid rent with the latest CreateTime. An existing rent with a null Value
            // throws at actualRent.Value.Value.
            var actualRent = costs.Where(x => x.Type == Common.Enums.ExpensesType.Rent).MaxBy(x => x.CreateTime);
            ExpensesCreateDTO newRentDTO;
            if (actualRent != null)
            {
                // Copies the amount, account number and flat from the latest rent. The new charge
                // is stamped with the current UTC time and marked unpaid.
                newRentDTO = new ExpensesCreateDTO(Common.Enums.ExpensesType.Rent, Common.Enums.ExpensesStatus.Unpaid, DateTime.UtcNow, actualRent.Value.Value, actualRent.AccountNumber, actualRent.FlatId);
            }
            else
            {
                // With no earlier rent, the new charge has amount 0, a fixed placeholder account
                // and the flatId that was passed in.
                newRentDTO = new ExpensesCreateDTO(Common.Enums.ExpensesType.Rent, Common.Enums.ExpensesStatus.Unpaid, DateTime.UtcNow, 0, "000", flatId);
            }
            var newRent = _mapper.Map<Expenses>(newRentDTO);
            // The new entity is only staged here. GenerateNewTenantInvoices commits it after all
            // four helpers have run.
            await _uow.ExpensesRepository.Create(newRent);
        }
        private async Task AddAdministrations(IEnumerable<Expenses> costs, int flatId)
        {
            // Same selection as AddRent, applied to Administration entries.
            var actualAdministrations = costs.Where(x => x.Type == Common.Enums.ExpensesType.Administration).MaxBy(x => x.CreateTime);
            ExpensesCreateDTO newAdministrationsDTO;
            if (actualAdministrations != null)
            {
                newAdministrationsDTO = new ExpensesCreateDTO(Common.Enums.ExpensesType.Administration, Common.Enums.ExpensesStatus.Unpaid, DateTime.UtcNow, actualAdministrations.Value.Value, actualAdministrations.AccountNumber, actualAdministrations.FlatId);
            }
            else
            {
                // The placeholder account here differs from the one used by the other three
                // helpers.
                newAdministrationsDTO = new ExpensesCreateDTO(Common.Enums.ExpensesType.Administration, Common.Enums.ExpensesStatus.Unpaid, DateTime.UtcNow, 0, "0000", flatId);
            }
            var newAdministrations = _mapper.Map<Expenses>(newAdministrationsDTO);
            await _uow.ExpensesRepository.Create(newAdministrations);
        }
        private async Task AddUtilities(IEnumerable<Expenses> costs, int flatId)
        {
            // Same selection as AddRent, applied to Utilities entries.
            var actualUtilities = costs.Where(x => x.Type == Common.Enums.ExpensesType.Utilities).MaxBy(x => x.CreateTime);
            ExpensesCreateDTO newUtilitiesDTO;
            if (actualUtilities != null)
            {
                newUtilitiesDTO = new ExpensesCreateDTO(Common.Enums.ExpensesType.Utilities, Common.Enums.ExpensesStatus.Unpaid, DateTime.UtcNow, actualUtilities.Value.Value, actualUtilities.AccountNumber, actualUtilities.FlatId);
            }
            else
            {
                newUtilitiesDTO = new ExpensesCreateDTO(Common.Enums.ExpensesType.Utilities, Common.Enums.ExpensesStatus.Unpaid, DateTime.UtcNow, 0, "000", flatId);
            }
            var newUtilities = _mapper.Map<Expenses>(newUtilitiesDTO);
            await _uow.ExpensesRepository.Create(newUtilities);
        }
        private async Task AddGas(IEnumerable<Expenses> costs, int flatId)
        {
            // Same selection as AddRent, applied to Gas entries. The result is also staged without
            // a commit.
            var actualGas = costs.Where(x => x.Type == Common.Enums.ExpensesType.Gas).MaxBy(x => x.CreateTime);
            ExpensesCreateDTO newGasDTO;
            if (actualGas != null)
            {
                newGasDTO = new ExpensesCreateDTO(Common.Enums.ExpensesType.Gas, Common.Enums.ExpensesStatus.Unpaid, DateTime.UtcNow, actualGas.Value.Value, actualGas.AccountNumber, actualGas.FlatId);
            }
            else
            {
                newGasDTO = new ExpensesCreateDTO(Common.Enums.ExpensesType.Gas, Common.Enums.ExpensesStatus.Unpaid, DateTime.UtcNow, 0, "000", flatId);
            }
            var newGas = _mapper.Map<Expenses>(newGasDTO);
            await _uow.ExpensesRepository.Create(newGas);
        }
    }
}
