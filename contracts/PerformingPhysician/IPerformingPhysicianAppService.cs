using Melteria.Masterdata.PagedResultToSelectTwo;
using Volo.Abp.Application.Dtos;

namespace Melteria.UserManagement.PerformingPhysician;

public interface IPerformingPhysicianAppService
{
    Task<PerformingPhysicianDto> GetAsync(Guid id);

    Task<PagedResultDto<PerformingPhysicianDto>> GetListAsync();

    Task CreateAsync(PerformingPhysicianDto input);

    Task UpdateAsync(Guid id, PerformingPhysicianDto input);

    Task<RestrictedModalityGroupsDto> GetRestrictedModalityGroupsAsync(Guid id);

    Task UpdateRestrictedModalityGroupsAsync(Guid id, RestrictedModalityGroupsDto input);

    /// <summary>
    /// Each physician's user id with the physician's name.
    /// </summary>
    Task<List<SelectTwoDto<Guid>>> GetSelectTwoListUserIdsAsync();
}
