/*
 * Base for this module's pages; setting the resource type makes L look up texts in the
 * UserManagement localization files.
 */
using Melteria.UserManagement.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Melteria.UserManagement.Web.Pages;

public abstract class UserManagementPageModel : AbpPageModel
{
    protected UserManagementPageModel()
    {
        LocalizationResourceType = typeof(UserManagementResource);
    }
}
