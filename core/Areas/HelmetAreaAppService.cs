/*
 * Serves areas through the shared CRUD base. It adds two calls: one lists every area, and the
 * other gives the highest Index stored.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Helmet.Areas.Dtos;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;

namespace Zalvotia.Ics.Helmet.Areas;

public interface IHelmetAreaAppService : IHelmetCrudAppService<HelmetAreaDto, CreateUpdateHelmetAreaDto>
{
    Task<ListResultDto<HelmetAreaDto>> GetAllListAsync();

    /// <summary>
    /// The largest Index stored, or 0 when there is no area.
    /// </summary>
    Task<int> GetMaxIndexAsync();
}

public class HelmetAreaAppService(HelmetDbContext dbContext, IMapper mapper)
    : HelmetCrudAppService<HelmetArea, HelmetAreaDto, CreateUpdateHelmetAreaDto>(dbContext, mapper),
        IHelmetAreaAppService, ITransientDependency
{
    public Task<ListResultDto<HelmetAreaDto>> GetAllListAsync() => ListAsync(Query);

    /// <summary>
    /// The cast to int? makes MaxAsync give null on an empty table instead of throwing, and ??
    /// turns that null into 0. With indexes 4 and 2 stored, the result is 4.
    /// </summary>
    public async Task<int> GetMaxIndexAsync() => await Query.MaxAsync(area => (int?)area.Index) ?? 0;
}
