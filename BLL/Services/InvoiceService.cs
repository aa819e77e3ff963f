/*
 * Reads invoices as DTOs in full, by id, by flat or by landlord, and writes creates, updates and
 * deletes through the unit of work, committing after each one. The landlord lookup starts from
 * that landlord's flats and gathers their invoices instead of querying invoices directly.
 */
using AutoMapper;
using BLL.DTO.Invoices;
using BLL.Interfaces;
using DAL.Entities;
using DAL.Interfaces;
using System.Threading.Tasks;

namespace BLL.Services
{
    public class InvoiceService : IInvoiceService
    {
        private IUnitOfWork _uow;
        private IMapper _mapper;

        public InvoiceService(IUnitOfWork uow, IMapper mapper)
        {
            _uow = uow;
            _mapper = mapper;
        }

        public async Task<IEnumerable<InvoiceDTO>> GetAll()
        {
            var allInvoices = await _uow.InvoiceRepository.GetAll();
            var allInvoiceDTOs = _mapper.Map<IEnumerable<Invoice>, IEnumerable<InvoiceDTO>>(allInvoices);

            return allInvoiceDTOs;
        }

        public async Task<InvoiceDTO> GetById(int? id)
        {
            var invoice = await _uow.InvoiceRepository.GetByID(id.Value);
            var invoiceDTO = _mapper.Map<Invoice, InvoiceDTO>(invoice);

            return invoiceDTO;
        }

        public async Task Delete(int? id)
        {
            // Deletes by key; a null id throws InvalidOperationException before any repository
            // call.
            await _uow.InvoiceRepository.Delete(id.Value);
            _uow.Commit();
        }

        public async Task<IEnumerable<InvoiceDTO>> GetAllByFlatId(int flatId)
        {
            var allInvoices = await _uow.InvoiceRepository.GetByPredicate(x => x.FlatId == flatId);
            var allInvoiceDTOs = _mapper.Map<IEnumerable<Invoice>, IEnumerable<InvoiceDTO>>(allInvoices);

            return allInvoiceDTOs;
        }

        public async Task<IEnumerable<InvoiceDTO>> GetAllByLandlordId(int landlordId)
        {
            // Each flat's Invoices collection is flattened into one sequence, and a flat with no
            // invoices adds nothing. The result depends on GetFullModels loading Invoices.
            var flats = await _uow.FlatRepository.GetFullModels(x => x.LandlordId == landlordId);
            var landlordInvoices = flats.SelectMany(x => x.Invoices);

            var invoiceDTOs = _mapper.Map<IEnumerable<InvoiceDTO>>(landlordInvoices);

            return invoiceDTOs;
        }

        public async Task<int> Create(InvoiceCreateDTO item)
        {
            var invoice = _mapper.Map<InvoiceCreateDTO, Invoice>(item);
            await _uow.InvoiceRepository.Create(invoice);
            _uow.Commit();

            // Read after Commit so that a key generated on saving is the one returned.
            return invoice.Id;
        }

        public async Task Update(InvoiceUpdateDTO item)
        {
            var oldItem = await _uow.InvoiceRepository.GetByID(item.Id);

            if (oldItem != null)
            {
                // Maps onto the existing entity so that members the DTO does not carry keep their
                // stored values. A missing Id skips the update without error.
                var updatedItem = _mapper.Map<InvoiceUpdateDTO, Invoice>(item, oldItem);
                await _uow.InvoiceRepository.Update(updatedItem);
                _uow.Commit();
            }
        }
    }
}
