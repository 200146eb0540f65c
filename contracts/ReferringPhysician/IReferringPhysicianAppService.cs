using Volo.Abp.Application.Dtos;
using Volo.Abp.Content;

namespace Melteria.UserManagement.ReferringPhysician;

public interface IReferringPhysicianAppService
{
    Task<ReferringPhysicianDto> GetAsync(Guid id);

    Task<PagedResultDto<ReferringPhysicianDto>> GetListAsync(GetReferringPhysicianListDto input);

    Task CreateAsync(ReferringPhysicianDto input);

    Task UpdateAsync(Guid id, ReferringPhysicianDto input);

    /// <summary>
    /// Keeps the chosen physician, adds the others' contact entries it lacks and deletes the others.
    /// </summary>
    Task MergeAsync(Guid keepId, List<Guid> ids);

    Task UploadAsync(IRemoteStreamContent content);
}
