/*
 * Declares the single-row calls every app service exposes and implements them once for any row
 * type. Derived services build their lists by filtering Query and passing the result to ListAsync.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;

namespace Zalvotia.Ics.Helmet;

public interface IHelmetCrudAppService<TDto, TCreateUpdateDto>
{
    Task<TDto> GetAsync(Guid id);

    Task<TDto> CreateAsync(TCreateUpdateDto input);

    Task<TDto> UpdateAsync(Guid id, TCreateUpdateDto input);
}

/// <summary>
/// Get, create and update of one entity through the EF Core context, mapped to and from its DTOs.
/// </summary>
public abstract class HelmetCrudAppService<TEntity, TDto, TCreateUpdateDto>(HelmetDbContext dbContext, IMapper mapper)
    : IHelmetCrudAppService<TDto, TCreateUpdateDto>
    where TEntity : HelmetEntity
{
    protected IQueryable<TEntity> Query => dbContext.Set<TEntity>();

    /// <summary>
    /// The query runs once in ToListAsync and the rows are mapped afterwards, so every filter must
    /// already be on the query passed in.
    /// </summary>
    protected async Task<ListResultDto<TDto>> ListAsync(IQueryable<TEntity> query) =>
        new(mapper.Map<List<TDto>>(await query.ToListAsync()));

    public async Task<TDto> GetAsync(Guid id) => mapper.Map<TDto>(await FindAsync(id));

    public async Task<TDto> CreateAsync(TCreateUpdateDto input)
    {
        var entity = mapper.Map<TEntity>(input);
        dbContext.Add(entity);
        await dbContext.SaveChangesAsync();
        return mapper.Map<TDto>(entity);
    }

    public async Task<TDto> UpdateAsync(Guid id, TCreateUpdateDto input)
    {
        // The input is mapped onto the tracked row that FindAsync returns, so SaveChangesAsync
        // writes the changes to that row. Input fields left unset are copied onto the row as their
        // defaults.
        var entity = mapper.Map(input, await FindAsync(id));
        await dbContext.SaveChangesAsync();
        return mapper.Map<TDto>(entity);
    }

    /// <summary>
    /// An unknown id throws KeyNotFoundException naming the type, so GetAsync and UpdateAsync never
    /// map a null row.
    /// </summary>
    private async Task<TEntity> FindAsync(Guid id) =>
        await dbContext.Set<TEntity>().FindAsync(id) ?? throw new KeyNotFoundException($"There is no {typeof(TEntity).Name} with the id {id}.");
}
