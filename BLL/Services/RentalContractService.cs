/*
 * Business-layer operations on rental contracts. Each one reads or writes through the unit of
 * work's RentalContractRepository and converts between entities and DTOs with the injected
 * AutoMapper instance. Writes call Commit after the repository call, so nothing is persisted until
 * that step runs.
 */
using AutoMapper;
using BLL.DTO.Flats;
using BLL.DTO.RentalContract;
using BLL.Interfaces;
using Common;
using DAL.Entities;
using DAL.Interfaces;

namespace BLL.Services;

public class RentalContractService : IRentalContractService
{
    private IUnitOfWork _uow;
    private IMapper _mapper;

    public RentalContractService(IUnitOfWork uow, IMapper mapper)
    {
        _uow = uow;
        _mapper = mapper;   
    }

    public async Task<IEnumerable<RentalContractDTO>> GetAll()
    {
        var allRentalContracts = await _uow.RentalContractRepository.GetAll();
        var allRentalContractDTOs = _mapper.Map<IEnumerable<RentalContract>, IEnumerable<RentalContractDTO>>(allRentalContracts);
        return allRentalContractDTOs;
    }

    public async Task<RentalContractDTO?> GetById(int? id)
    {
        var rentalContract = await _uow.RentalContractRepository.GetByID(id.Value);
        var rentalContractDTO =  _mapper.Map<RentalContract, RentalContractDTO>(rentalContract);
        return rentalContractDTO;
    }

    public async Task Delete(int? id)
    {
        await _uow.RentalContractRepository.Delete(id.Value);
        _uow.Commit();
    }
    public async Task<IEnumerable<RentalContractDTO>> GetAllByFlatId(int flatId)
    {
        var allRentalContracts = await _uow.RentalContractRepository.GetByPredicate(x => x.FlatId == flatId);
        var allRentalContractDTOs = _mapper.Map<IEnumerable<RentalContract>, IEnumerable<RentalContractDTO>>(allRentalContracts);
        return allRentalContractDTOs;
    }
    /// <summary>
    /// Maps the create DTO to a new entity, stores it and commits. The Id is read only after
    /// Commit, so the caller gets any key set on the entity while saving.
    /// </summary>
    public async Task<int> Create(RentalContractCreateDTO item)
    {
        var rentalContract = _mapper.Map<RentalContractCreateDTO, RentalContract>(item);
        await _uow.RentalContractRepository.Create(rentalContract);
        _uow.Commit();
        return rentalContract.Id;
    }

    /// <summary>
    /// Loads the stored contract and maps the update DTO onto that same instance, so members the
    /// DTO lacks keep their stored values. An unknown Id does nothing and raises no error.
    /// </summary>
    public async Task Update(RentalContractUpdateDTO item)
    {
        var oldItem = await _uow.RentalContractRepository.GetByID(item.Id);

        if(oldItem != null)
        {
            var updatedItem = _mapper.Map<RentalContractUpdateDTO, RentalContract>(item, oldItem);

            await _uow.RentalContractRepository.Update(updatedItem);
            _uow.Commit();
        }
    }
}
