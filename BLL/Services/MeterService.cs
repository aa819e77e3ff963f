/*
 * Maps meter entities to DTOs for reads in full, by id or by flat, and maps create and update DTOs
 * back to entities. Each write goes through the meter repository and is followed by Commit on the
 * unit of work.
 */
using AutoMapper;
using BLL.DTO.Meter;
using BLL.Interfaces;
using DAL.Entities;
using DAL.Interfaces;
using System.Threading.Tasks;

namespace BLL.Services
{
    public class MeterService : IMeterService
    {
        private IUnitOfWork _uow;
        private IMapper _mapper;

        public MeterService(IUnitOfWork uow, IMapper mapper)
        {
            _uow = uow;
            _mapper = mapper;
        }

        public async Task<IEnumerable<MeterDTO>> GetAll()
        {
            var allMeters = await _uow.MeterRepository.GetAll();
            var allMeterDTOs = _mapper.Map<IEnumerable<Meter>, IEnumerable<MeterDTO>>(allMeters);

            return allMeterDTOs;
        }

        public async Task<MeterDTO> GetById(int? id)
        {
            // id must have a value, because Value on a null int? throws InvalidOperationException.
            var meter = await _uow.MeterRepository.GetByID(id.Value);
            var meterDTO = _mapper.Map<Meter, MeterDTO>(meter);

            return meterDTO;
        }

        public async Task Delete(int? id)
        {
            // Deletes by key, so a null id throws before the repository is called.
            await _uow.MeterRepository.Delete(id.Value);
            _uow.Commit();
        }

        public async Task<IEnumerable<MeterDTO>> GetAllByFlatId(int flatId)
        {
            var allMeters = await _uow.MeterRepository.GetByPredicate(x => x.FlatId == flatId);
            var allMeterDTOs = _mapper.Map<IEnumerable<Meter>, IEnumerable<MeterDTO>>(allMeters);

            return allMeterDTOs;
        }

        public async Task<int> Create(MeterCreateDTO item)
        {
            var meter = _mapper.Map<MeterCreateDTO, Meter>(item);
            await _uow.MeterRepository.Create(meter);
            _uow.Commit();

            // Read after Commit, when a store-generated key would be on the entity.
            return meter.Id;
        }

        public async Task Update(MeterUpdateDTO item)
        {
            var oldItem = await _uow.MeterRepository.GetByID(item.Id);

            if (oldItem != null)
            {
                // Maps onto the loaded entity so that members absent from the DTO keep their
                // stored values. An unknown Id leaves everything unchanged.
                var updatedItem = _mapper.Map<MeterUpdateDTO, Meter>(item, oldItem);
                await _uow.MeterRepository.Update(updatedItem);
                _uow.Commit();
            }
        }
    }
}
