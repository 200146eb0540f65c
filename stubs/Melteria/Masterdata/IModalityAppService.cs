// Stand-in for the Masterdata module.
namespace Melteria.Masterdata.Modality;

public interface IModalityAppService
{
    Task<ResultDto<List<ModalityDto>>> GetListByModalityGroupAsync(List<Guid> modalityGroupIds);
}

public class ModalityDto
{
    public Guid Id { get; set; }
    public SelectTwoDto<Guid> Group { get; set; }
}
