// Stand-in for the Masterdata module.
namespace Melteria.Masterdata.ModalityGroup;

public interface IModalityGroupLookupAppService
{
    Task<ResultDto<List<SelectTwoDto<Guid>>>> GetModalityGroupsSelectTwoListAsync();
}

public class ModalityGroupDto
{
    public Guid Id { get; set; }
}
