/*
 * Maps flat entities to DTOs for reads, and maps DTOs back to entities for create, update and
 * delete, calling Commit after each write. Two reads pair each flat with at most one active rental
 * contract. One joins all flats to all active contracts in memory. The other loads a landlord's
 * flats with their contracts and expenses, and also fills in the rent. Tenant and employee lookups
 * go through rental contracts and take each contract's flat.
 */
using AutoMapper;
using BLL.DTO.Flats;
using BLL.Interfaces;
using Common.Enums;
using DAL.Entities;
using DAL.Interfaces;
using System.Threading.Tasks;

namespace BLL.Services
{
    public class FlatService : IFlatService
    {
        private readonly IUnitOfWork _uow; 
        private readonly IMapper _mapper;

        public FlatService(IUnitOfWork uow, IMapper mapper)
        {
            _uow = uow;
            _mapper = mapper;
        }

        public async Task<IEnumerable<FlatDTO>> GetAll()
        {
            var allFlats = await _uow.FlatRepository.GetAll();
            var allFlatDTOs = _mapper.Map<IEnumerable<FlatDTO>>(allFlats);

            return allFlatDTOs;
        }

        /// <summary>
        /// Flats come from GetAll already as DTOs, so the join key is FlatDTO.Id. Both lists are
        /// materialised before the in-memory join, and Rent is left unset here.
        /// </summary>
        public async Task<IEnumerable<FlatContractDTO>> GetAllWithContract()
        {
            var allFlats = (await GetAll()).ToList();

            var allActiveContracts = (await _uow.RentalContractRepository.GetByPredicate(x => x.Status == RentalContractStatus.Active)).ToList();

            // GroupJoin keeps every flat even without a match. A flat with no active contract gets
            // an empty group, so FirstOrDefault hands null to the mapper. A flat with two active
            // contracts keeps only the first.
            var allFlatsWithContract = allFlats.
                GroupJoin(allActiveContracts,
                    flat => flat.Id,
                    contract => contract.FlatId,
                    (flat, contract) => new FlatContractDTO()
                    {
                        Flat = flat,
                        ActualContract = _mapper.Map<RentalContract, BLL.DTO.RentalContract.RentalContractDTO>(contract.FirstOrDefault())
                    })
                    .ToList();

            return allFlatsWithContract;
        }

        public async Task<IEnumerable<FlatContractDTO>> GetAllWithContractByLandlordId(int landlordId)
        {
            // The projection below reads Expenses and RentalContracts from each entity, so this
            // query must return them filled in.
            var flats = (await _uow.FlatRepository
                .GetFullModels(x => x.LandlordId == landlordId))
                .ToList();

            var flatDTOs = flats
                .Select(x => new FlatContractDTO()
                {
                    Flat = _mapper.Map<FlatDTO>(x),
                    Rent = GetSumRent(x.Expenses),
                    ActualContract = _mapper.Map<RentalContract, BLL.DTO.RentalContract.RentalContractDTO>(
                        x.RentalContracts.FirstOrDefault(s => s.Status == RentalContractStatus.Active))
                })
                .ToList();

            return flatDTOs;
        }

        /// <summary>
        /// Takes the first expense that is both active and of rent type, not a total. For [active
        /// utility 50, active rent 700, active rent 800] it returns 700, and with no match it
        /// returns 0. A match whose nullable Value is null throws InvalidOperationException.
        /// </summary>
        private decimal GetSumRent(IList<Expenses> expenses)
        {
            var rentExpense = expenses.FirstOrDefault(x => x.Status == ExpensesStatus.Active && x.Type == ExpensesType.Rent);

            return rentExpense != null ? rentExpense.Value.Value : decimal.Zero;
        }

        public async Task<FlatDTO> GetById(int? id)
        {
            var flat = await _uow.FlatRepository.GetByID(id.Value);
            var flatDTO = _mapper.Map<FlatDTO>(flat);

            return flatDTO;
        }

        public async Task Delete(int? id)
        {
            await _uow.FlatRepository.Delete(x => x.Id == id);
            _uow.Commit();
        }

        public async Task Create(FlatCreateDTO item)
        {
            var newFlat = _mapper.Map<Flat>(item);
            await _uow.FlatRepository.Create(newFlat);
            _uow.Commit();
        }

        public async Task Update(FlatUpdateDTO item)
        {
            var oldItem = await _uow.FlatRepository.GetByID(item.Id);

            if (oldItem != null)
            {
                // Copies the DTO onto the stored entity instead of building a new one. When no
                // flat has that Id, nothing is written and no error is raised.
                var updatedFlat = _mapper.Map<FlatUpdateDTO, Flat>(item, oldItem);
                await _uow.FlatRepository.Update(updatedFlat);
                _uow.Commit();
            }
        }

        public async Task<IEnumerable<FlatDTO>> GetAllByLandlordId(int landlordId)
        {
            var allFlats = await _uow.FlatRepository.GetByPredicate(x => x.LandlordId == landlordId);
            var allFlatDTOs = _mapper.Map<IEnumerable<FlatDTO>>(allFlats);

            return allFlatDTOs;
        }

        public async Task<IEnumerable<FlatDTO>> GetAllByTenantId(int tenantId)
        {
            // Returns one flat per matching contract, so a tenant with two contracts on the same
            // flat gets that flat twice. It relies on each contract's Flat being loaded.
            var allFlats = (await _uow.RentalContractRepository.GetByPredicate(x => x.TenantId == tenantId)).Select(x => x.Flat);

            var allFlatDTOs = _mapper.Map<IEnumerable<FlatDTO>>(allFlats);

            return allFlatDTOs;
        }

        public async Task<IEnumerable<FlatDTO>> GetAllByEmployeeId(int employeeId)
        {
            var allFlats = (await _uow.RentalContractRepository.GetByPredicate(x => x.EmployeeId == employeeId)).Select(x => x.Flat);

            var allFlatDTOs = _mapper.Map<IEnumerable<FlatDTO>>(allFlats);

            return allFlatDTOs;
        }
    }
}
