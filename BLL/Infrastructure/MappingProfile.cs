/*
 * Registers the AutoMapper maps the business layer uses, grouped per entity. Most entities get a
 * two-way map with their read DTO plus one-way maps from their create and update DTOs, while User
 * gets only a read map and an update map. The services apply the update maps onto entities already
 * loaded from a repository. The per-member options here therefore decide whether a null in a
 * request overwrites stored data or is skipped.
 */
using AutoMapper;
using BLL.DTO.Agreements;
using BLL.DTO.Documents;
using BLL.DTO.Employees;
using BLL.DTO.Equipment;
using BLL.DTO.Expenses;
using BLL.DTO.Flats;
using BLL.DTO.Invoices;
using BLL.DTO.Inspection;
using BLL.DTO.Landlords;
using BLL.DTO.Meter;
using BLL.DTO.RentalContract;
using BLL.DTO.Tenant;
using BLL.DTO.Users;
using DAL.Entities;

namespace BLL.Infrastructure;

public class MappingProfile : Profile
{
    public MappingProfile()
    {
        // ReverseMap also registers the DTO-to-entity direction, so a DocumentDTO can be mapped
        // back into a Document.
        CreateMap<Document, DocumentDTO>().ReverseMap();
        // AllowNull lets a null source member give null on the destination instead of AutoMapper
        // building an empty object there. The other create and update maps below use the same
        // option.
        CreateMap<DocumentCreateDTO, Document>().ForAllMembers(s => s.AllowNull());
        //-------------------------------------------------
        CreateMap<User, UserDTO>().ForAllMembers(s => s.AllowNull());
        // Unlike the other update maps, this one copies a member only when its source value is not
        // null. Mapping { Id = 5, Email = null, FirstName = "Ann" } onto a loaded user changes
        // FirstName and keeps the stored Email. Id is a non-nullable int, so it is always copied.
        CreateMap<UserUpdateDTO, User>().ForAllMembers(s => s.Condition((src, dest, member) => member != null));
        //------------------------------------------------
        CreateMap<Employee, EmployeeDTO>().ReverseMap();
        CreateMap<EmployeeCreateDTO, Employee>().ForAllMembers(s => s.AllowNull());
        CreateMap<EmployeeUpdateDTO, Employee>().ForAllMembers(s => s.AllowNull());
        //--------------------------------------------------
        CreateMap<Landlord, LandlordDTO>().ReverseMap();
        CreateMap<LandlordCreateDTO, Landlord>().ForAllMembers(s => s.AllowNull());
        CreateMap<LandlordUpdateDTO, Landlord>().ForAllMembers(s => s.AllowNull());
        //--------------------------------------------------
        CreateMap<Tenant, TenantDTO>().ReverseMap();
        CreateMap<TenantCreateDTO, Tenant>().ForAllMembers(s => s.AllowNull());
        // Every matching member is written onto the stored tenant, so a null PhoneNumber or
        // Comment replaces the stored value. Entity members with no counterpart in the DTO, such
        // as PasswordHash and Salt, stay as loaded.
        CreateMap<TenantUpdateDTO, Tenant>().ForAllMembers(s => s.AllowNull());
        //----------------------------------------------------
        CreateMap<Flat, FlatDTO>().ReverseMap();
        CreateMap<FlatCreateDTO, Flat>().ForAllMembers(s => s.AllowNull());
        CreateMap<FlatUpdateDTO, Flat>().ForAllMembers(s => s.AllowNull());
        //-------------------------------------------------------
        CreateMap<Agreement, AgreementDTO>().ReverseMap();
        CreateMap<AgreementCreateDTO, Agreement>().ForAllMembers(s => s.AllowNull());
        CreateMap<AgreementUpdateDTO, Agreement>().ForAllMembers(s => s.AllowNull());
        //-------------------------------------------------
        CreateMap<Equipment, EquipmentDTO>().ReverseMap();
        CreateMap<EquipmentCreateDTO, Equipment>().ForAllMembers(s => s.AllowNull());
        CreateMap<EquipmentUpdateDTO, Equipment>().ForAllMembers(s => s.AllowNull());
        //---------------------------------------------------
        CreateMap<Inspection, InspectionDTO>().ReverseMap();
        CreateMap<InspectionCreateDTO, Inspection>().ForAllMembers(s => s.AllowNull());
        //cannot update inspections. cannot map update
        //----------------------------------------------------
        CreateMap<Meter, MeterDTO>().ReverseMap();
        CreateMap<MeterCreateDTO, Meter>().ForAllMembers(s => s.AllowNull());
        CreateMap<MeterUpdateDTO, Meter>().ForAllMembers(s => s.AllowNull());
        // -----------------------------------------
        CreateMap<RentalContract, RentalContractDTO>().ReverseMap();
        CreateMap<RentalContractCreateDTO, RentalContract>().ForAllMembers(s => s.AllowNull());
        CreateMap<RentalContractUpdateDTO, RentalContract>().ForAllMembers(s => s.AllowNull());
        //-------------------------------------------------
        CreateMap<Invoice, InvoiceDTO>().ReverseMap();
        CreateMap<InvoiceCreateDTO, Invoice>().ForAllMembers(s => s.AllowNull());
        CreateMap<InvoiceUpdateDTO, Invoice>().ForAllMembers(s => s.AllowNull());
        //-------------------------------------------------
        CreateMap<Expenses, ExpensesDTO>().ReverseMap();
        CreateMap<ExpensesCreateDTO, Expenses>().ForAllMembers(s => s.AllowNull());
        CreateMap<ExpensesUpdateDTO, Expenses>().ForAllMembers(s => s.AllowNull());
    }
}
