// Stand-in for the Masterdata module.
using Melteria.Masterdata.ModalityGroup;

namespace Melteria.Masterdata.Modality;

public interface IModalityAppService
{
    Task<ResultDto<List<ModalityDto>>> GetListByModalityGroupAsync(List<Guid> modalityGroupIds);
}

public class ModalityDto
{
    public Guid Id { get; set; }
    public ModalityGroupDto Group { get; set; }
}
