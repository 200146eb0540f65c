/*
 * Menu item names: the parent uses the prefix, and each child joins it with a dot, e.g.
 * UserManagement.Patient.
 */
namespace Melteria.UserManagement.Web.Menus;

public class UserManagementMenus
{
    public const string Prefix = "UserManagement";

    public const string PerformingPhysician = $"{Prefix}.PerformingPhysician";
    public const string ReferringPhysician = $"{Prefix}.ReferringPhysician";
    public const string Patient = $"{Prefix}.Patient";
}
