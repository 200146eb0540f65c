/*
 * The policy name, which Program also requires as the value of a Permission claim.
 */
namespace Melteria.UserManagement.Permissions;

public static class UserManagementPermissions
{
    public static class ReferringPhysician
    {
        public const string Upload = "UserManagement.ReferringPhysician.Upload";
    }
}
