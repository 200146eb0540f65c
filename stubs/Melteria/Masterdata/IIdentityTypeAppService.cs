// Stand-in for the Masterdata module.
namespace Melteria.Masterdata.IdentityType;

public interface IIdentityTypeAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetIdentityTypesSelectTwoListAsync();
}
