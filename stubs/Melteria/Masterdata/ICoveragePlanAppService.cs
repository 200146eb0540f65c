// Stand-in for the Masterdata module: only the members this module calls.
namespace Melteria.Masterdata.CoveragePlan;

public interface ICoveragePlanAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetProviderCoveragePlansSelectTwoListAsync(Guid providerId);
}
