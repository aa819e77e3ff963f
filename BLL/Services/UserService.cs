/*
 * Reads and partially updates users through the unit of work's UserRepository. An update copies
 * only non-null fields onto the loaded user, then rehashes a new password if one is given.
 */
using AutoMapper;
using BLL.DTO.Users;
using BLL.Interfaces;
using Common.Security;
using DAL.Entities;
using DAL.Interfaces;

namespace BLL.Services;

public class UserService : IUserService
{
    private readonly IUnitOfWork _uow;
    private readonly IMapper _mapper;

    public UserService(IUnitOfWork uow, IMapper mapper)
	{
        _uow = uow;
        _mapper = mapper;
    }  

    public async Task<UserDTO?> GetById(int id)
    {
        var user = await _uow.UserRepository.GetById(id);
        var userDTO = _mapper.Map<User, UserDTO>(user);
        return userDTO;
    }
    public async Task Update(UserUpdateDTO item)
    {
        var oldItem = await _uow.UserRepository.GetById(item.Id);

        if (oldItem != null)
        {
            var updatedItem = _mapper.Map<UserUpdateDTO, User>(item, oldItem);

            // The new password is hashed with the salt already stored on the user, so Salt itself
            // does not change. A null Password leaves PasswordHash as loaded.
            if (item.Password != null)
            {
                updatedItem.PasswordHash = PasswordHash.CreatePasswordHash(item.Password, oldItem.Salt);
            }         

            await _uow.UserRepository.Update(updatedItem);
            _uow.Commit();
        }
    }
}
