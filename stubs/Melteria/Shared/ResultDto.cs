// Stand-in for the Shared module: the result wrapper its lookups return.
namespace Melteria.Shared;

public class ResultDto<T>
{
    public T Value { get; set; }
}
