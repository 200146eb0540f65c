/*
 * Adds a localized user-management entry to the main menu, with three child links for performing
 * physicians, referring physicians and patients. ConfigureMenuAsync gets the localizer once and
 * passes it to ConfigureMainMenuAsync, which builds the parent item and its children in one
 * chained expression. The parent and every child are marked as needing an authenticated user.
 */
using System.Threading.Tasks;
using Melteria.UserManagement.Localization;

using Microsoft.Extensions.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.UI.Navigation;

namespace Melteria.UserManagement.Web.Menus;

public class UserManagementMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<UserManagementResource>();
        // Menus other than the main one are left unchanged.
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context, l);
        }
    }

    private Task ConfigureMainMenuAsync(MenuConfigurationContext context, IStringLocalizer l)
    {
        context.Menu.AddItem(
            new ApplicationMenuItem(
                UserManagementMenus.Prefix,
                l["Menu:UserManagement"],
                url: "~/UserManagement",
                icon: "ti ti-user"
            ).AddItem(
                new ApplicationMenuItem(UserManagementMenus.PerformingPhysician, l["Menu:PerformingPhysicians"],
                    url: "/PerformingPhysician/Index").RequireAuthenticated()
            ).AddItem(
                new ApplicationMenuItem(UserManagementMenus.ReferringPhysician, l["Menu:ReferringPhysicians"],
                    url: "/ReferringPhysician/Index").RequireAuthenticated()
            ).AddItem(
                new ApplicationMenuItem(UserManagementMenus.Patient, l["Menu:Patients"], url: "/Patient/Index")
                    .RequireAuthenticated()
            ).RequireAuthenticated()
        );

        // Nothing here is awaited, so a completed task satisfies the Task return type.
        return Task.CompletedTask;
    }
}
