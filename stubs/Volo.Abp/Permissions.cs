// Stand-in for the ABP package Volo.Abp.Authorization.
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
