/*
 * Performing physician operations. Restricted modality groups are read and written apart from the
 * other fields, and the select list carries each physician's user id rather than its Id.
 */
using Melteria.Masterdata.PagedResultToSelectTwo;

namespace Melteria.UserManagement.PerformingPhysician;

public interface IPerformingPhysicianAppService
{
    Task<PerformingPhysicianDto> GetAsync(Guid id);

    Task<List<PerformingPhysicianDto>> GetListAsync();

    Task CreateAsync(PerformingPhysicianDto input);

    Task UpdateAsync(Guid id, PerformingPhysicianDto input);

    Task<RestrictedModalityGroupsDto> GetRestrictedModalityGroupsAsync(Guid id);

    Task UpdateRestrictedModalityGroupsAsync(Guid id, RestrictedModalityGroupsDto input);

    Task<List<SelectTwoDto<Guid>>> GetSelectTwoListUserIdsAsync();
}
