/*
 * Backs a page that merges several referring physicians into one. The ids arrive as one
 * comma-separated string that is bound on both GET and POST. GET parses that string, loads those
 * physicians, and builds a choice list for the one to keep plus summary rows for display. POST
 * sends the kept id and every parsed id to the merge service, then redirects to the physician
 * list.
 */
using Melteria.Masterdata.PagedResultToSelectTwo;
using Melteria.UserManagement.ReferringPhysician;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Melteria.UserManagement.Web.Pages.ReferringPhysician.MergePhysician;

[Authorize]
public class IndexModel : UserManagementPageModel
{

    [BindProperty(SupportsGet = true)]
    public string Ids { get; set; }
    public ICollection<SelectTwoDto<Guid>> RefPhysicianList { get; set; } = new List<SelectTwoDto<Guid>>();

    public List<PhysicianViewModel> SelectedPhysicians { get; set; } = new();
    private readonly IReferringPhysicianAppService _appService;
    public IndexModel(IReferringPhysicianAppService appService)
    {
        _appService = appService;
    }

    public async Task OnGetAsync()
    {
        if (!string.IsNullOrEmpty(Ids))
        {
            // Empty entries are kept, so a value such as "a,,b" or one with a trailing comma makes
            // Guid.Parse throw; every entry must be a valid Guid.
            var idList = Ids.Split(',', StringSplitOptions.None)
                            .Select(Guid.Parse)
                            .ToList();

            var response = await _appService.GetListAsync(
                                new GetReferringPhysicianListDto
                                {
                                    Ids = idList
                                });

            RefPhysicianList = response.Items.Select(c => new SelectTwoDto<Guid>(c.Id) { Text = c.ReferringPhysicianName }).ToList();


            // Each contact entry is shown as its localized ContactInfoId label, a colon and its
            // value, and the entries are joined with ", "; a null or empty contact list shows "-".
            SelectedPhysicians = response.Items.Select(referring => new PhysicianViewModel
            {
                Id = referring.Id,
                Name = referring.ReferringPhysicianName,
                Code = referring.Code,
                Specialization = referring.Speciality,
                FormattedContactInfo = referring.ReferringPhysicianContactInfo?.Select(ci => $"{L[$"{ci.ContactInfoId}"]}: {ci.Value}").ToList() is { } c && c.Any() ? string.Join(", ", c) : "-"

            }).ToList();
        }
    }

    [BindProperty]
    public Guid KeepId { get; set; }

    public async Task<IActionResult> OnPostAsync()
    {
        // Ids must be posted back with the form; the list includes every parsed id, the kept one
        // too if it was among them.
        await _appService.MergeAsync(KeepId, Ids.Split(',').Select(Guid.Parse).ToList());
        return RedirectToPage("../Index");
    }

}
