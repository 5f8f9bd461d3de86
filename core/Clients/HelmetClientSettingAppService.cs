/*
 * Serves client setting profiles through the shared CRUD base. It adds one call that lists every
 * profile with no filter or sort, and the controller exposes that list at its setting endpoint.
 */
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;

namespace Zalvotia.Ics.Helmet.Clients;

public interface IHelmetClientSettingAppService : IHelmetCrudAppService<HelmetClientSettingDto, CreateUpdateHelmetClientSettingDto>
{
    Task<ListResultDto<HelmetClientSettingDto>> GetAllListAsync();
}

public class HelmetClientSettingAppService(HelmetDbContext dbContext, IMapper mapper)
    : HelmetCrudAppService<HelmetClientSetting, HelmetClientSettingDto, CreateUpdateHelmetClientSettingDto>(dbContext, mapper),
        IHelmetClientSettingAppService, ITransientDependency
{
    public Task<ListResultDto<HelmetClientSettingDto>> GetAllListAsync() => ListAsync(Query);
}
