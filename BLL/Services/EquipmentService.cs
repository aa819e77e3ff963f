/*
 * Equipment items are read, created, updated and deleted through the unit of work's
 * EquipmentRepository, and AutoMapper converts between Equipment entities and the equipment DTOs.
 * Every write calls Commit on the shared unit of work after the repository call.
 */
using AutoMapper;
using BLL.DTO.Equipment;
using BLL.Interfaces;
using DAL.Entities;
using DAL.Interfaces;

namespace BLL.Services;

public class EquipmentService : IEquipmentService
{
    private IUnitOfWork _uow;
    private IMapper _mapper;

    public EquipmentService(IUnitOfWork uow, IMapper mapper)
    {
        _uow = uow;
        _mapper = mapper;
    }

    public async Task<IEnumerable<EquipmentDTO>> GetAll()
    {
        var allEquipments = await _uow.EquipmentRepository.GetAll();
        var allEquipmentDTOs = _mapper.Map<IEnumerable<Equipment>, IEnumerable<EquipmentDTO>>(allEquipments);

        return allEquipmentDTOs;
    }

    public async Task<EquipmentDTO> GetById(int? id)
    {
        // A null id throws InvalidOperationException at id!.Value, before any repository call.
        var equipment = await _uow.EquipmentRepository.GetByID(id!.Value);
        var equipmentDTO = _mapper.Map<Equipment, EquipmentDTO>(equipment);

        return equipmentDTO;
    }

    public async Task Delete(int? id)
    {
        await _uow.EquipmentRepository.Delete(id!.Value);
        _uow.Commit();
    }

    public async Task<IEnumerable<EquipmentDTO>> GetAllByFlatId(int flatId)
    {
        // Only equipment whose FlatId equals flatId is fetched, and that set is then mapped as a
        // whole collection.
        var allEquipments = await _uow.EquipmentRepository.GetByPredicate(x => x.FlatId == flatId);
        var allEquipmentDTOs = _mapper.Map<IEnumerable<Equipment>, IEnumerable<EquipmentDTO>>(allEquipments);

        return allEquipmentDTOs;
    }

    public async Task<int> Create(EquipmentCreateDTO item)
    {
        var equipment = _mapper.Map<EquipmentCreateDTO, Equipment>(item);

        await _uow.EquipmentRepository.Create(equipment);
        _uow.Commit();

        // Id is read from the mapped entity after Commit, so it holds whatever value that object
        // has then.
        return equipment.Id;
    }

    public async Task Update(EquipmentUpdateDTO item)
    {
        // When no equipment has the DTO's Id, the method returns without saving or committing;
        // otherwise the DTO's values are copied onto the loaded entity.
        var oldItem = await _uow.EquipmentRepository.GetByID(item.Id);

        if (oldItem is not null)
        {
            var updatedItem = _mapper.Map<EquipmentUpdateDTO, Equipment>(item, oldItem);

            await _uow.EquipmentRepository.Update(updatedItem);
            _uow.Commit();
        }
    }
}
