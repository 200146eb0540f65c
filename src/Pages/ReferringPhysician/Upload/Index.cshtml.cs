/*
 * Handles a file posted to this page: the bound form file is wrapped as a remote stream with its
 * file name and content type and passed to the referring physician application service for upload.
 */
using System.Threading.Tasks;
using Melteria.UserManagement.ReferringPhysician;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Melteria.UserManagement.Web.Pages.ReferringPhysician.Upload;

[Authorize("UserManagement.ReferringPhysician.Upload")]
public class IndexModel(IReferringPhysicianAppService appService) : UserManagementPageModel
{
    [BindProperty]
    public IFormFile? FormFile { get; set; }
    private IReferringPhysicianAppService AppService { get; set; } = appService;

    public async Task OnPostAsync()
    {
        // A post with no file skips the service call and completes without error.
        if (FormFile != null)
        {
            await AppService.UploadAsync(new Volo.Abp.Content.RemoteStreamContent(FormFile.OpenReadStream(), FormFile.FileName, FormFile.ContentType));
        }
    }
}
