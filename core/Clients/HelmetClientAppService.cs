/*
 * Serves clients through the shared CRUD base. Its one addition lists either the clients of a
 * single type or all of them.
 */
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;
using Zalvotia.Ics.Helmet.Enums;

namespace Zalvotia.Ics.Helmet.Clients;

public interface IHelmetClientAppService : IHelmetCrudAppService<HelmetClientDto, CreateUpdateHelmetClientDto>
{
    /// <summary>
    /// The clients of the given type, or all of them when none is given.
    /// </summary>
    Task<ListResultDto<HelmetClientDto>> GetAllListAsync(HelmetClientType? clientType = null);
}

public class HelmetClientAppService(HelmetDbContext dbContext, IMapper mapper)
    : HelmetCrudAppService<HelmetClient, HelmetClientDto, CreateUpdateHelmetClientDto>(dbContext, mapper),
        IHelmetClientAppService, ITransientDependency
{
    /// <summary>
    /// When clientType is null, the first test is true for every row, so nothing is filtered. Given
    /// Forklift, only forklift clients come back, in the order the store returns them.
    /// </summary>
    public Task<ListResultDto<HelmetClientDto>> GetAllListAsync(HelmetClientType? clientType = null) =>
        ListAsync(Query.Where(client => clientType == null || client.ClientType == clientType));
}
