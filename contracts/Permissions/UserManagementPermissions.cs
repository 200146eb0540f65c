namespace Melteria.UserManagement.Permissions;

public static class UserManagementPermissions
{
    public const string GroupName = "UserManagement";

    public static class ReferringPhysician
    {
        public const string Upload = GroupName + ".ReferringPhysician.Upload";
    }
}
