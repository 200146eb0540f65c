// Stand-in for the Masterdata module: only the members this module calls.
namespace Melteria.Masterdata.Nationality;

public interface INationalityAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetNationalitiesSelectTwoListAsync();
}
