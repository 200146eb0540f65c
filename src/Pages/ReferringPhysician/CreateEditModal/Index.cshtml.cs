/*
 * Backs a modal page that creates or edits a referring physician. On GET it loads the
 * referring-physician provider, the performing physicians, the responsible sales users and that
 * provider's coverage plans, and turns them into select lists. When Id is set, it also loads the
 * existing record, copies its contact info and marks its current choices as selected. On POST, an
 * empty Id means create and any other Id means update, and the page answers with no content.
 */
using Melteria.Masterdata.CoveragePlan;
using Melteria.Masterdata.LocalUser;
using Melteria.Masterdata.PagedResultToSelectTwo;
using Melteria.Masterdata.Provider;
using Melteria.UserManagement.PerformingPhysician;
using Melteria.UserManagement.ReferringPhysician;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Melteria.UserManagement.Web.Pages.ReferringPhysician.CreateEditModal;

[Authorize]
public class IndexModel : UserManagementPageModel
{
    /// <summary>
    /// Bound from the query string on GET and from the form on POST, so the same Id picks create or
    /// edit in both handlers.
    /// </summary>
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public ReferringPhysicianDto ReferringPhysician { get; set; }

    protected IPerformingPhysicianAppService PerformingPhysicianAppService => LazyServiceProvider.LazyGetRequiredService<IPerformingPhysicianAppService>();
    public ICollection<SelectListItem> PerformingPhysicianList { get; set; } = new List<SelectListItem>();
    public ICollection<SelectListItem> ResponsibleSalesList { get; set; } = new List<SelectListItem>();
    public List<ReferringPhysicianContactInfoDto> ReferringPhysicianContactInfoList { get; set; } = new List<ReferringPhysicianContactInfoDto>();

    public SelectListItem ProvidersList { get; set; } = new SelectListItem();
    /// <summary>
    /// The list starts with a "Please Select" entry whose value is empty, so loaded plans are
    /// appended after it.
    /// </summary>
    public List<SelectListItem> CoveragePlansList { get; set; } = new List<SelectListItem> { new SelectListItem("Please Select", "") };

    private readonly IReferringPhysicianAppService AppService;
    private readonly IProviderAppService ProviderAppService;
    private readonly ILocalUserLookupAppService LocalUserLookupAppService;
    private readonly ICoveragePlanAppService CoveragePlanAppService;
    public IndexModel(ICoveragePlanAppService coveragePlanAppService, IReferringPhysicianAppService appService, IProviderAppService providerAppService, ILocalUserLookupAppService localUserLookupAppService)
    {
        AppService = appService;
        ProviderAppService = providerAppService;
        LocalUserLookupAppService = localUserLookupAppService;
        CoveragePlanAppService = coveragePlanAppService;
    }
    public async Task OnGetAsync()
    {
        var providers = await ProviderAppService.GetReferringPhysicianProviderAsync();

        var performingPhysicianList = await PerformingPhysicianAppService.GetSelectTwoListUserIdsAsync();

        var responsibleSales = await LocalUserLookupAppService.GetResponsibleSalesSelectTwoListAsync();

        // Coverage plans are fetched for the one provider returned above, so that provider lookup
        // must finish first.
        var coveragePlans = await CoveragePlanAppService.GetProviderCoveragePlansSelectTwoListAsync(providers.Id);

        // On create this placeholder-plus-plans list is what the page shows; on edit it is
        // replaced below.
        CoveragePlansList.AddRange(coveragePlans.Value.Select(x => new SelectListItem(x.Text, x.Id.ToString())).ToList());

        ProvidersList = new SelectListItem(providers.Text, providers.Id.ToString());


        if (Id != default(Guid))
        {
            ReferringPhysician = await AppService.GetAsync(Id);

            ReferringPhysicianContactInfoList = ReferringPhysician.ReferringPhysicianContactInfo.Select(x => new ReferringPhysicianContactInfoDto
            {
                ContactInfoId = x.ContactInfoId,
                Value = x.Value
            }).ToList();
            CoveragePlansList = new List<SelectListItem> { new SelectListItem("Please Select", "") };
            // If the record has no coverage plan, the null comparison is false for every item, so
            // no plan is marked and the placeholder stays the default.
            CoveragePlansList.AddRange(coveragePlans.Value.Select(x => new SelectListItem(x.Text, x.Id.ToString()) { Selected = (ReferringPhysician.CoveragePlan?.CoveragePlanId == x.Id) }).ToList());

            // ResponsibleSales is checked because its UserId is read for the selected flag.
            if (ReferringPhysician.ResponsibleSales != null)
                ResponsibleSalesList = responsibleSales.Value.Select(x => new SelectListItem(x.Text, x.Id.ToString()) { Selected = (ReferringPhysician.ResponsibleSales.UserId == x.Id) }).ToList();
            else
                ResponsibleSalesList = responsibleSales.Value.Select(x => new SelectListItem(x.Text, x.Id.ToString())).ToList();
        }
        // ReferringPhysician is only loaded when Id is set, so the condition keeps the create path
        // from reading it while it is still null.
        PerformingPhysicianList = performingPhysicianList.Select(s => new SelectListItem(s.Text, s.Id.ToString(), (Id != default(Guid)) ? s.Id == ReferringPhysician.AssignedUserId : false)).ToList();
        // On create the edit branch was skipped, so the sales list is filled here with nothing
        // selected.
        if (Id == default(Guid))
            ResponsibleSalesList = responsibleSales.Value.Select(x => new SelectListItem(x.Text, x.Id.ToString())).ToList();
    }

    public async Task<IActionResult> OnPostAsync()
    {
        if (Id == default)
            await AppService.CreateAsync(ReferringPhysician);
        else
            await AppService.UpdateAsync(Id, ReferringPhysician);
        // Returns 204 with no body, so the page that opened the modal decides what happens next.
        return NoContent();
    }
}
