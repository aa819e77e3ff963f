/*
 * Tenant operations over the unit of work's TenantRepository, converting with AutoMapper; each
 * write commits right after its repository call. Create also fills in the salt and hash, and Block
 * switches the status and drops the refresh token in a single update.
 */
using AutoMapper;
using BLL.DTO.Tenant;
using BLL.Interfaces;
using Common;
using Common.Enums;
using Common.Security;
using DAL.Entities;
using DAL.Interfaces;
using System;

namespace BLL.Services;

public class TenantService : ITenantService
{
    private readonly IUnitOfWork _uow;
    private readonly IMapper _mapper;
    public TenantService(IUnitOfWork uow, IMapper mapper){
        _uow = uow;
        _mapper = mapper;
    }

    public async Task<IEnumerable<TenantDTO>> GetAll()
    {
        var allTenants = await _uow.TenantRepository.GetAll();
        var allTenantDTOs = _mapper.Map<IEnumerable<TenantDTO>>(allTenants);
        return allTenantDTOs;
    }

    public async Task<TenantDTO?> GetById(int? id)
    {
        // Looks the tenant up by predicate. When nothing matches, including a null id since no int
        // equals null, FirstOrDefault yields null.
        var tenant = (await _uow.TenantRepository.GetByPredicate(x => x.Id == id)).FirstOrDefault();
        var tenantDTO = _mapper.Map<TenantDTO>(tenant);
        return tenantDTO;
    }

    public async Task Delete(int? id)
    {
        await _uow.TenantRepository.Delete(x => x.Id == id);
        _uow.Commit();
    }

    public async Task Create(TenantCreateDTO item) //item.Password
    {
        // Each tenant gets a new salt. The value arriving in PasswordHash is hashed with it and
        // overwritten, so the mapped entity never receives that incoming value.
        item.Salt = PasswordHash.GenerateDynamicSalt();
        item.PasswordHash = PasswordHash.CreatePasswordHash(item.PasswordHash, item.Salt); 

        var newTenant = _mapper.Map<Tenant>(item);
        await _uow.TenantRepository.Create(newTenant);
        _uow.Commit();
    }

    public async Task Update(TenantUpdateDTO item)
    {    
        var oldItem = await _uow.TenantRepository.GetByID(item.Id);      
        if (oldItem != null)
        {
            var updatedItem = _mapper.Map<TenantUpdateDTO, Tenant>(item, oldItem);

            await _uow.TenantRepository.Update(updatedItem);
            _uow.Commit();
        }
    }

    /// <summary>
    /// blocked defaults to true, and Block(id, false) sets the status back to Valid. An unknown id
    /// changes nothing.
    /// </summary>
    public async Task Block(int id, bool blocked = true)
    {
        var oldItem = await _uow.TenantRepository.GetByID(id);
        if (oldItem != null)
        {
            oldItem.Status = blocked ? UserStatus.Blocked : UserStatus.Valid;

            oldItem.RefreshToken = null; //logs out; Login refuses a blocked user, so no new refresh token
            await _uow.TenantRepository.Update(oldItem);
            _uow.Commit();
        }
    }
}
