/*
 * Defines the AutoMapper maps the web pages use to move data between application-service DTOs and
 * form view models. Each feature has a read map from its DTO into the create/edit view model and a
 * write map from that view model into its create/update DTO. The helmet client form and the
 * forklift client form both write to the same create/update client DTO. The web module loads this
 * profile with validation turned on.
 */
using AutoMapper;
using Zalvotia.Ics.Helmet.Alarms.Dtos;
using Zalvotia.Ics.Helmet.Areas.Dtos;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.Enums;
using Zalvotia.Ics.Helmet.Web.Pages.Alarms.HelmetAlarmRecord.ViewModels;
using Zalvotia.Ics.Helmet.Web.Pages.Areas.HelmetArea.ViewModels;
using Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClient.ViewModels;
using Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClientSetting.ViewModels;
using Zalvotia.Ics.Helmet.Web.Pages.Forklift.Clients.HelmetClient.ViewModels;

namespace Zalvotia.Ics.Helmet.Web;

public class HelmetWebAutoMapperProfile : Profile
{
    public HelmetWebAutoMapperProfile()
    {
        //Define your AutoMapper configuration here for the Web project.
        CreateMap<HelmetClientDto, CreateEditHelmetClientViewModel>();
        CreateMap<CreateEditHelmetClientViewModel, CreateUpdateHelmetClientDto>();

        CreateMap<HelmetClientDto, CreateEditForkliftClientViewModel>();
        CreateMap<CreateEditForkliftClientViewModel, CreateUpdateHelmetClientDto>();

        // Shape is an enum on the DTO but an int on the view model, so it is cast explicitly. For
        // example, HelmetShape.Polygon becomes its underlying integer so a form field can hold it.
        CreateMap<HelmetAreaDto, CreateEditHelmetAreaViewModel>()
            .ForMember(x => x.Shape, options => options.MapFrom(s => (int)s.Shape));
        // Casts the posted integer back to the enum. C# does not range-check this cast, so a
        // number with no matching member passes through as an undefined HelmetShape value.
        CreateMap<CreateEditHelmetAreaViewModel, CreateUpdateHelmetAreaDto>()
            .ForMember(x => x.Shape, options => options.MapFrom(s => (HelmetShape)s.Shape));

        CreateMap<HelmetAlarmRecordDto, CreateEditHelmetAlarmRecordViewModel>();
        CreateMap<CreateEditHelmetAlarmRecordViewModel, CreateUpdateHelmetAlarmRecordDto>();

        CreateMap<HelmetClientSettingDto, CreateEditHelmetClientSettingViewModel>();
        CreateMap<CreateEditHelmetClientSettingViewModel, CreateUpdateHelmetClientSettingDto>();
    }
}
