// Stand-in for the ABP package Volo.Abp.Authorization: only the members this module calls.
using Volo.Abp.UI.Navigation;

namespace Volo.Abp.Authorization.Permissions;

public static class ApplicationMenuItemExtensions
{
    public static ApplicationMenuItem RequireAuthenticated(this ApplicationMenuItem item)
    {
        item.RequiresAuthentication = true;
        return item;
    }
}
