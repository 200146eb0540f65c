// Stand-in for the Masterdata module.
namespace Melteria.Masterdata.ModalityGroup;

public interface IModalityGroupLookupAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetModalityGroupsSelectTwoListAsync();
}
