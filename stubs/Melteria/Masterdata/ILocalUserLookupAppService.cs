// Stand-in for the Masterdata module.
namespace Melteria.Masterdata.LocalUser;

public interface ILocalUserLookupAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetResponsibleSalesSelectTwoListAsync();
}
