/*
 * Manages landlord records. It reads them as DTOs, creates them with a freshly salted password
 * hash, maps updates onto the stored entity, and sets blocked or active status, following each
 * write with Commit.
 */
using BLL.Interfaces;
using AutoMapper;
using BLL.DTO.Landlords;
using DAL.Interfaces;
using DAL.Entities;
using Common.Security;
using Common.Enums;
using System.Threading.Tasks;

namespace BLL.Services
{
    public class LandlordService : ILandlordService
    {
        private readonly IUnitOfWork _uow;
        private readonly IMapper _mapper;

        public LandlordService(IUnitOfWork uow, IMapper mapper)
        {
            _uow = uow;
            _mapper = mapper;
        }

        public async Task<IEnumerable<LandlordDTO>> GetAll()
        {
            var allLandlords = await _uow.LandlordRepository.GetAll();
            var allLandlordDTOs = _mapper.Map<IEnumerable<LandlordDTO>>(allLandlords);

            return allLandlordDTOs;
        }

        public async Task<LandlordDTO> GetById(int? id)
        {
            // Looks up by predicate and takes the first match, so an unknown or null id gives null
            // to the mapper instead of throwing.
            var landlord = (await _uow.LandlordRepository.GetByPredicate(x => x.Id == id)).FirstOrDefault();
            var landlordDTO = _mapper.Map<LandlordDTO>(landlord);

            return landlordDTO;
        }

        public async Task Delete(int? id)
        {
            await _uow.LandlordRepository.Delete(x => x.Id == id);

            _uow.Commit();
        }

        public async Task Create(LandlordCreateDTO item)
        {
            // On entry PasswordHash holds the plain password. Before mapping, the caller's DTO has
            // it replaced by its hash under a new salt, so the entity stores only salt and hash.
            item.Salt = PasswordHash.GenerateDynamicSalt();
            item.PasswordHash = PasswordHash.CreatePasswordHash(item.PasswordHash, item.Salt);

            var newLandlord = _mapper.Map<Landlord>(item);
            await _uow.LandlordRepository.Create(newLandlord);
            _uow.Commit();
        }

        public async Task Update(LandlordUpdateDTO item)
        {
            var oldItem = await _uow.LandlordRepository.GetByID(item.Id);

            if (oldItem != null)
            {
                var updatedItem = _mapper.Map<LandlordUpdateDTO, Landlord>(item, oldItem);
                await _uow.LandlordRepository.Update(updatedItem);
                _uow.Commit();
            }
        }

        public async Task Block(int id, bool blocked)
        {
            var oldItem = await _uow.LandlordRepository.GetByID(id);

            if (oldItem != null)
            {
                // RefreshToken is cleared on both blocking and unblocking, so a token issued
                // before either change no longer matches the stored one.
                oldItem.Status = blocked ? UserStatus.Blocked : UserStatus.Active;
                oldItem.RefreshToken = null;
                await _uow.LandlordRepository.Update(oldItem);
                _uow.Commit();
            }
        }
    }
}
