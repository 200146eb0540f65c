// Stand-in for the Masterdata module: only the members this module calls.
namespace Melteria.Masterdata.ModalityService;

public interface IModalityServiceAppService
{
    Task<ResultDto<List<Guid>>> GetModalityServicesIdsAsync(Guid modalityId);
}
