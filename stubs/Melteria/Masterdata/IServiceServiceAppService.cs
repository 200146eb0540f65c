// Stand-in for the Masterdata module.
namespace Melteria.Masterdata.Service;

public interface IServiceServiceAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetServicesSelectTwoListAsync();
}
