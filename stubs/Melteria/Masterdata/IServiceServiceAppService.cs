// Stand-in for the Masterdata module: only the members this module calls.
namespace Melteria.Masterdata.Service;

public interface IServiceServiceAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetServicesSelectTwoListAsync();
}
