// Stand-in for the Masterdata module.
namespace Melteria.Masterdata.Nationality;

public interface INationalityAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetNationalitiesSelectTwoListAsync();
}
