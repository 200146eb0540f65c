// Stand-in for the Shared module.
namespace Melteria.Shared;

public class ResultDto<T>
{
    public T Value { get; set; }
}
