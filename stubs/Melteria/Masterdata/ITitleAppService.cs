// Stand-in for the Masterdata module.
namespace Melteria.Masterdata.Title;

public interface ITitleAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetTitlesSelectTwoListAsync();
}
