/*
 * Documents are listed, fetched by id, created and deleted through the unit of work's
 * DocumentRepository. AutoMapper turns entities into DTOs and the create DTO into an entity, and
 * each write is followed by Commit.
 */
using AutoMapper;
using BLL.DTO.Documents;
using BLL.Interfaces;
using DAL.Entities;
using DAL.Interfaces;

namespace BLL.Services;

public class DocumentService : IDocumentService
{
    private readonly IUnitOfWork _uow;
    private readonly IMapper _mapper;

    public DocumentService(IUnitOfWork uow, IMapper mapper)
    {
        _uow = uow;
        _mapper = mapper;
    }

    public async Task<IEnumerable<DocumentDTO>> GetAll()
    {
        var allDocuments = await _uow.DocumentRepository.GetAll();
        
        var allDocumentDTOs = _mapper.Map<IEnumerable<DocumentDTO>>(allDocuments);

        return allDocumentDTOs;
    }

    public async Task<DocumentDTO> GetById(int? id)
    {
        var document = await _uow.DocumentRepository.GetByID(id!.Value);

        var documentDTO = _mapper.Map<Document, DocumentDTO>(document);

        return documentDTO;
    }

    public async Task Delete(int? id)
    {
        // Because id!.Value sits inside the lambda, a null id throws only when the repository
        // evaluates the predicate, not on this line.
        await _uow.DocumentRepository.Delete(x => x.Id == id!.Value);
        _uow.Commit();
    }

    public async Task<int> Create(DocumentCreateDTO item)
    {
        var newDocument = _mapper.Map<DocumentCreateDTO, Document>(item);
        
        await _uow.DocumentRepository.Create(newDocument);
        _uow.Commit();

        // Id is taken from the mapped entity after Commit.
        return newDocument.Id;
    }
}
