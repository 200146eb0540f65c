// Stand-in for the Masterdata module.
namespace Melteria.Masterdata.CoveragePlan;

public interface ICoveragePlanAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetProviderCoveragePlansSelectTwoListAsync(Guid providerId);
}
