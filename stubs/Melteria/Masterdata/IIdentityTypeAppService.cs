// Stand-in for the Masterdata module: only the members this module calls.
namespace Melteria.Masterdata.IdentityType;

public interface IIdentityTypeAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetIdentityTypesSelectTwoListAsync();
}
