// Stand-in for the Masterdata module.
namespace Melteria.Masterdata.Provider;

public interface IProviderAppService
{
    Task<SelectTwoDto<Guid>> GetReferringPhysicianProviderAsync();
}
