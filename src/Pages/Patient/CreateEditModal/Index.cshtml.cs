/*
 * Backs the modal that creates or edits a patient. On GET it loads the identity type, title and
 * nationality options. When Id is set, it also loads the patient for update, copies its contact
 * entries, and marks the option in each list that matches the patient's stored value. On POST the
 * bound Patient is created when Id is unset and otherwise updated under that Id. The response has
 * no content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melteria.Masterdata.IdentityType;
using Melteria.Masterdata.Nationality;
using Melteria.Masterdata.Title;
using Melteria.UserManagement.Patient;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp;

namespace Melteria.UserManagement.Web.Pages.Patient.CreateEditModal;

[Authorize]
public class IndexModel : UserManagementPageModel
{
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateUpdatePatientDto Patient { get; set; } = new();

    public ICollection<SelectListItem> IdentityTypeList { get; set; }
    public ICollection<SelectListItem> TitleList { get; set; }
    public ICollection<SelectListItem> NationalityList { get; set; }

    protected IIdentityTypeAppService IdentityTypeAppService =>
        LazyServiceProvider.LazyGetRequiredService<IIdentityTypeAppService>();

    protected INationalityAppService NationalityAppService =>
        LazyServiceProvider.LazyGetRequiredService<INationalityAppService>();

    protected ITitleAppService TitleAppService =>
        LazyServiceProvider.LazyGetRequiredService<ITitleAppService>();

    /// <summary>
    /// Bound on GET from the query string as well as on POST.
    /// </summary>
    [BindProperty(SupportsGet = true)] 
    public string PhoneNumber { get; set; }

    private readonly IPatientAppService AppService;

    /// <summary>
    /// Filled only when an existing patient is loaded, so it stays empty for a new one.
    /// </summary>
    public List<PatientContactInfoDto> PatientContactInfoList { get; set; } = new List<PatientContactInfoDto>();

    public IndexModel(IPatientAppService appService)
    {
        AppService = appService;
    }

    public async Task OnGetAsync()
    {
        var identityTypes = await IdentityTypeAppService.GetIdentityTypesSelectTwoListAsync();
        var titles = await TitleAppService.GetTitlesSelectTwoListAsync();
        var nationalities = await NationalityAppService.GetNationalitiesSelectTwoListAsync();

        // An unset Id means a new patient, and Patient keeps the empty DTO from its initializer.
        if (Id != default)
        {
            Patient = await AppService.GetForUpdateAsync(Id);
            // Only ContactInfoId and Value are carried into the new contact DTOs.
            PatientContactInfoList = Patient.PatientContactInfoDto.Select(x => new PatientContactInfoDto
            {
                ContactInfoId = x.ContactInfoId,
                Value = x.Value
            }).ToList();
        }

        // An option is selected only when editing and its Id equals the patient's IdentityTypeId,
        // so a new patient gets no preselected option. Title and nationality below follow the same
        // rule.
        IdentityTypeList = identityTypes.Value.Select(x => new SelectListItem()
        {
            Text = x.Text,
            Value = x.Id.ToString(),
            Selected = Id != default ? x.Id == Patient.IdentityTypeId : false,
        }).ToList();

        TitleList = titles.Value.Select(x => new SelectListItem()
        {
            Text = x.Text,
            Value = x.Id.ToString(),
            Selected = Id != default ? x.Id == Patient.TitleId : false,
        }).ToList();

        NationalityList = nationalities.Value.Select(x => new SelectListItem()
        {
            Text = x.Text,
            Value = x.Id.ToString(),
            Selected = Id != default ? x.Id == Patient.NationalityId : false,
        }).ToList();
    }

    public async Task<IActionResult> OnPostAsync()
    {
        // Whether the record is created or updated depends only on Id, which is bound from the
        // request.
        if (Id == default)
            await AppService.CreateAsync(Patient);
        else
            await AppService.UpdateAsync(Id, Patient);
        return NoContent();
    }
}
