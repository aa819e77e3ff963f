/*
 * Maps inspection entities to DTOs for reads in full, by id or by flat, and maps create DTOs to
 * entities. Create and Delete call Commit on the unit of work right after the repository call.
 */
using AutoMapper;
using BLL.DTO.Inspection;
using BLL.Interfaces;
using DAL.Entities;
using DAL.Interfaces;
using System.Threading.Tasks;

namespace BLL.Services
{
    public class InspectionService : IInspectionService
    {
        private IUnitOfWork _uow;
        private IMapper _mapper;

        public InspectionService(IUnitOfWork uow, IMapper mapper)
        {
            _uow = uow;
            _mapper = mapper;
        }

        public async Task<IEnumerable<InspectionDTO>> GetAll()
        {
            var allInspections = await _uow.InspectionRepository.GetAll();
            var allInspectionDTOs = _mapper.Map<IEnumerable<Inspection>, IEnumerable<InspectionDTO>>(allInspections);

            return allInspectionDTOs;
        }

        /// <summary>
        /// id must have a value, because Value on a null int? throws InvalidOperationException.
        /// </summary>
        public async Task<InspectionDTO> GetById(int? id)
        {
            var inspection = await _uow.InspectionRepository.GetByID(id.Value);
            var inspectionDTO = _mapper.Map<Inspection, InspectionDTO>(inspection);

            return inspectionDTO;
        }

        public async Task Delete(int? id)
        {
            // Deletes by key, so a null id throws before the repository is reached.
            await _uow.InspectionRepository.Delete(id.Value);
            _uow.Commit();
        }

        public async Task<IEnumerable<InspectionDTO>> GetAllByFlatId(int flatId)
        {
            var allInspections = await _uow.InspectionRepository.GetByPredicate(x => x.FlatId == flatId);
            var allInspectionDTOs = _mapper.Map<IEnumerable<Inspection>, IEnumerable<InspectionDTO>>(allInspections);

            return allInspectionDTOs;
        }

        public async Task<int> Create(InspectionCreateDTO item)
        {
            var inspection = _mapper.Map<InspectionCreateDTO, Inspection>(item);
            await _uow.InspectionRepository.Create(inspection);
            _uow.Commit();

            // Id is read after Commit, when a store-generated key would have been written back
            // into the entity, so the caller gets the new inspection's key.
            return inspection.Id;
        }
    }
}
