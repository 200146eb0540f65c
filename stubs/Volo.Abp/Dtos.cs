// Stand-in for the ABP package Volo.Abp.Ddd.Application.Contracts.
namespace Volo.Abp.Application.Dtos;

public class EntityDto<TKey>
{
    public TKey Id { get; set; }
}

public class PagedResultDto<T>
{
    public IReadOnlyList<T> Items { get; set; }
}
