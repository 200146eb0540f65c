namespace Melteria.UserManagement.Localization;

/// <summary>
/// Texts are in Localization/UserManagement/en.json.
/// </summary>
public class UserManagementResource
{
}
