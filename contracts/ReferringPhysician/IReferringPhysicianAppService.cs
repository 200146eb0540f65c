using Volo.Abp.Application.Dtos;
using Volo.Abp.Content;

namespace Melteria.UserManagement.ReferringPhysician;

public interface IReferringPhysicianAppService
{
    Task<ReferringPhysicianDto> GetAsync(Guid id);

    Task<PagedResultDto<ReferringPhysicianDto>> GetListAsync(GetReferringPhysicianListDto input);

    /// <summary>
    /// Imports an .xlsx sheet whose header row is Code, Name, Speciality, Phone, Mobile, Email, Fax.
    /// </summary>
    Task UploadAsync(IRemoteStreamContent content);
}
