/*
 * Registers the AutoMapper maps for each stored row. Each row gets one map to its listed DTO for
 * reading and one from its create-and-update DTO onto the row for saving. The CRUD base uses both
 * directions, so a new entity needs both maps here.
 */
using AutoMapper;
using Zalvotia.Ics.Helmet.Alarms.Dtos;
using Zalvotia.Ics.Helmet.Areas.Dtos;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;

namespace Zalvotia.Ics.Helmet;

public class HelmetApplicationAutoMapperProfile : Profile
{
    public HelmetApplicationAutoMapperProfile()
    {
        CreateMap<HelmetClient, HelmetClientDto>();
        CreateMap<CreateUpdateHelmetClientDto, HelmetClient>();
        CreateMap<HelmetClientSetting, HelmetClientSettingDto>();
        CreateMap<CreateUpdateHelmetClientSettingDto, HelmetClientSetting>();
        CreateMap<HelmetArea, HelmetAreaDto>();
        CreateMap<CreateUpdateHelmetAreaDto, HelmetArea>();
        CreateMap<HelmetAlarmRecord, HelmetAlarmRecordDto>();
        CreateMap<CreateUpdateHelmetAlarmRecordDto, HelmetAlarmRecord>();
    }
}
