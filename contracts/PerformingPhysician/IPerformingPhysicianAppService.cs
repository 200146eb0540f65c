using Melteria.Masterdata.PagedResultToSelectTwo;

namespace Melteria.UserManagement.PerformingPhysician;

public interface IPerformingPhysicianAppService
{
    Task<PerformingPhysicianDto> GetAsync(Guid id);

    Task<RestrictedModalityGroupsDto> GetRestrictedModalityGroupsAsync(Guid id);

    /// <summary>
    /// Each physician's user id with the physician's name.
    /// </summary>
    Task<List<SelectTwoDto<Guid>>> GetSelectTwoListUserIdsAsync();
}
