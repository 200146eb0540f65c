// Stand-in for the Masterdata module.
namespace Melteria.Masterdata.ModalityService;

public interface IModalityServiceAppService
{
    Task<ResultDto<List<Guid>>> GetModalityServicesIdsAsync(Guid modalityId);
}
