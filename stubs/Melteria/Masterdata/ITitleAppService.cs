// Stand-in for the Masterdata module: only the members this module calls.
namespace Melteria.Masterdata.Title;

public interface ITitleAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetTitlesSelectTwoListAsync();
}
