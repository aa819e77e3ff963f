/*
 * Employee accounts are managed through the unit of work's EmployeeRepository, and AutoMapper
 * converts between entities and DTOs. On creation the incoming password is salted and hashed
 * before the entity is built. Block switches an account between Blocked and Active. Every write
 * ends with Commit.
 */
using AutoMapper;
using BLL.DTO.Employees;
using BLL.Interfaces;
using Common.Enums;
using Common.Security;
using DAL.Entities;
using DAL.Interfaces;

namespace BLL.Services;

public class EmployeeService : IEmployeeService
{
    private readonly IUnitOfWork _uow;
    private readonly IMapper _mapper;

    public EmployeeService(IUnitOfWork uow, IMapper mapper)
    {
        _uow = uow;
        _mapper = mapper;
    }

    public async Task<IEnumerable<EmployeeDTO>> GetAll()
    {
        var allEmployees = await _uow.EmployeeRepository.GetAll();

        var allEmployeeDTO = _mapper.Map<IEnumerable<EmployeeDTO>>(allEmployees);

        return allEmployeeDTO;
    }

    public async Task<EmployeeDTO> GetById(int? id)
    {
        // FirstOrDefault makes an unknown id yield null instead of throwing, and a null id goes
        // into the comparison as-is rather than failing at .Value.
        var employee = (await _uow.EmployeeRepository.GetByPredicate(x => x.Id == id)).FirstOrDefault();

        var employeeDTO = _mapper.Map<EmployeeDTO>(employee);

        return employeeDTO;
    }

    public async Task Delete(int? id)
    {
        await _uow.EmployeeRepository.Delete(x => x.Id == id);
        _uow.Commit();
    }


    public async Task Create(EmployeeCreateDTO item)
    {
        // The salt must be set before hashing. PasswordHash comes in as the password text and is
        // overwritten with its hash before mapping, so the entity is built from the hash.
        item.Salt = PasswordHash.GenerateDynamicSalt();
        item.PasswordHash = PasswordHash.CreatePasswordHash(item.PasswordHash, item.Salt);

        var newEmployee = _mapper.Map<Employee>(item);

        await _uow.EmployeeRepository.Create(newEmployee);
        
        _uow.Commit();
    }

    public async Task Update(EmployeeUpdateDTO item)
    {
        var oldItem = await _uow.EmployeeRepository.GetByID(item.Id);

        // An unknown Id makes Update a silent no-op; otherwise the DTO is mapped onto the loaded
        // entity itself.
        if (oldItem is not null)
        {
            var updatedItem = _mapper.Map<EmployeeUpdateDTO, Employee>(item, oldItem);

            await _uow.EmployeeRepository.Update(updatedItem);
            _uow.Commit();
        }
    }

    public async Task Block(int id, bool blocked)
    {
        var oldItem = await _uow.EmployeeRepository.GetByID(id);
        if (oldItem is not null)
        {
            oldItem.Status = blocked ? UserStatus.Blocked : UserStatus.Active;
            // RefreshToken is cleared on both blocking and unblocking, so after either call no
            // refresh token is stored for the employee.
            oldItem.RefreshToken = null;

            await _uow.EmployeeRepository.Update(oldItem);
            _uow.Commit();
        }
    }
}
