/*
 * Serves a page that only authorized users can open; its GET handler does nothing, so the page
 * renders without loading any data on the server.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Melteria.Masterdata.ModalityGroup;
using Melteria.UserManagement.Permissions;
using Melteria.UserManagement.PerformingPhysician;

namespace Melteria.UserManagement.Web.Pages.PerformingPhysician
{
    [Authorize]
    public class IndexModel : UserManagementPageModel
    {
        public void OnGet()
        {
        }
    }
}
