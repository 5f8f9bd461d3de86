// Stand-in for ABP's DTO package: the list result that the application services return.
namespace Volo.Abp.Application.Dtos;

public class ListResultDto<T>(IReadOnlyList<T> items)
{
    public IReadOnlyList<T> Items { get; } = items;
}
