/*
 * A flat physician row for the pages, with all contacts already joined into one display string.
 */
namespace Melteria.UserManagement.Web.Pages;

public class PhysicianViewModel
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    public string Specialization { get; set; }
    public string FormattedContactInfo { get; set; }
}
