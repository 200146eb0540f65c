// Stand-in for the Masterdata module: only the members this module calls.
namespace Melteria.Masterdata.Provider;

public interface IProviderAppService
{
    Task<SelectTwoDto<Guid>> GetReferringPhysicianProviderAsync();
}
