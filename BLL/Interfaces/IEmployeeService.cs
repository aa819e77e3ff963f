/*
 * Employee operations. Create returns no id, so example/Program.cs finds the new employee by the
 * highest Id. Block needs an explicit flag.
 */
using BLL.DTO.Employees;

namespace BLL.Interfaces;

/// <summary>
/// Service of employee
/// </summary>
public interface IEmployeeService
{
    Task<IEnumerable<EmployeeDTO>> GetAll();
    Task<EmployeeDTO> GetById(int? id);
    Task Delete(int? id);
    Task Create(EmployeeCreateDTO item);
    Task Update(EmployeeUpdateDTO item);
    Task Block(int id, bool blocked);
}
