/*
 * Page model for the patient list, which requires an authenticated user and loads nothing.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Melteria.UserManagement.Web.Pages.Patient;

[Authorize]
public class IndexModel : UserManagementPageModel
{
    public void OnGet()
    {
        
    }

}
