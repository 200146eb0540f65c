// Stand-in for the Masterdata module.
namespace Melteria.Masterdata.PagedResultToSelectTwo;

public class SelectTwoDto<T>(T id)
{
    public T Id { get; set; } = id;
    public string Text { get; set; }
}
