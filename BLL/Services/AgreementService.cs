/*
 * Agreement records are read, created, updated and deleted through the unit of work's
 * AgreementRepository, and AutoMapper converts between Agreement entities and the agreement DTOs
 * in both directions. Every write goes through the repository first and then calls Commit on the
 * same unit of work.
 */
using AutoMapper;
using BLL.DTO.Agreements;
using BLL.Interfaces;
using DAL.Entities;
using DAL.Interfaces;

namespace BLL.Services;

public class AgreementService : IAgreementService
{
    private IUnitOfWork _uow;
    private IMapper _mapper;

    public AgreementService(IUnitOfWork uow, IMapper mapper)
    {
        _uow = uow;
        _mapper = mapper;
    }

    public async Task<IEnumerable<AgreementDTO>> GetAll()
    {
        var allAgreements = await _uow.AgreementRepository.GetAll();
        var allAgreementDTOs = _mapper.Map<IEnumerable<Agreement>, IEnumerable<AgreementDTO>>(allAgreements);

        return allAgreementDTOs;
    }

    public async Task<AgreementDTO> GetById(int? id)
    {
        // A null id throws InvalidOperationException at id!.Value before the repository is
        // reached.
        var agreement = await _uow.AgreementRepository.GetByID(id!.Value);
        var agreementDTO = _mapper.Map<Agreement, AgreementDTO>(agreement);

        return agreementDTO;
    }

    public async Task Delete(int? id)
    {
        await _uow.AgreementRepository.Delete(id!.Value);
        _uow.Commit();
    }

    public async Task<IEnumerable<AgreementDTO>> GetAllByFlatId(int flatId)
    {
        var allAgreements = await _uow.AgreementRepository.GetByPredicate(x => x.FlatId == flatId);
        var allAgreementDTOs = _mapper.Map<IEnumerable<Agreement>, IEnumerable<AgreementDTO>>(allAgreements);

        return allAgreementDTOs;
    }

    /// <summary>
    /// The returned Id is read from the same entity object after Commit, so it is whatever value
    /// that object holds at that point.
    /// </summary>
    public async Task<int> Create(AgreementCreateDTO item)
    {
        var agreement = _mapper.Map<AgreementCreateDTO, Agreement>(item);

        await _uow.AgreementRepository.Create(agreement);
        _uow.Commit();

        return agreement.Id;
    }

    /// <summary>
    /// If no agreement has the DTO's Id, nothing is saved or committed and no error is raised.
    /// </summary>
    public async Task Update(AgreementUpdateDTO item)
    {
        var oldItem = await _uow.AgreementRepository.GetByID(item.Id);

        if (oldItem is not null)
        {
            // Mapping into oldItem writes the DTO's values onto the loaded entity rather than
            // building a new one, so updatedItem and oldItem are the same object.
            var updatedItem = _mapper.Map<AgreementUpdateDTO, Agreement>(item, oldItem);

            await _uow.AgreementRepository.Update(updatedItem);
            _uow.Commit();
        }
    }
}
