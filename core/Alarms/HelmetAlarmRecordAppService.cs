using AutoMapper;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Helmet.Alarms.Dtos;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;

namespace Zalvotia.Ics.Helmet.Alarms;

public interface IHelmetAlarmRecordAppService : IHelmetCrudAppService<HelmetAlarmRecordDto, CreateUpdateHelmetAlarmRecordDto>
{
    /// <summary>
    /// The records whose RecordTime lies from startTime to endTime, both included, of one client or, with no
    /// clientId, of all.
    /// </summary>
    Task<ListResultDto<HelmetAlarmRecordDto>> GetListAsync(DateTime startTime, DateTime endTime, Guid? clientId);
}

public class HelmetAlarmRecordAppService(HelmetDbContext dbContext, IMapper mapper)
    : HelmetCrudAppService<HelmetAlarmRecord, HelmetAlarmRecordDto, CreateUpdateHelmetAlarmRecordDto>(dbContext, mapper),
        IHelmetAlarmRecordAppService, ITransientDependency
{
    public Task<ListResultDto<HelmetAlarmRecordDto>> GetListAsync(DateTime startTime, DateTime endTime, Guid? clientId) =>
        ListAsync(Query.Where(record => record.RecordTime >= startTime && record.RecordTime <= endTime
                                        && (clientId == null || record.ClientId == clientId)));
}
