// Stand-in for the Masterdata module: only the members this module calls.
namespace Melteria.Masterdata.LocalUser;

public interface ILocalUserLookupAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetResponsibleSalesSelectTwoListAsync();
}
