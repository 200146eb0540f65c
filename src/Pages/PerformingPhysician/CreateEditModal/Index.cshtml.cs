/*
 * Backs the modal that creates or edits a performing physician. OnGetAsync loads the modality
 * group and service options. When editing, it also loads the physician, copies its contact
 * entries, and turns its modality groups, services and procedure id lists into JSON strings for
 * the page. It then builds a map from each modality group id to the distinct service ids offered
 * by that group's modalities, and serializes that map too. OnPostAsync creates the physician when
 * Id is unset and otherwise updates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Melteria.Masterdata.Modality;
using Melteria.Masterdata.ModalityGroup;
using Melteria.Masterdata.ModalityService;
using Melteria.Masterdata.Service;
using Melteria.UserManagement.PerformingPhysician;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp;

namespace Melteria.UserManagement.Web.Pages.PerformingPhysician.CreateEditModal;

[Authorize]
public class IndexModel : UserManagementPageModel
{
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    /// <summary>
    /// This property has no initializer, so it stays null on GET when no Id is given.
    /// </summary>
    [BindProperty]
    public PerformingPhysicianDto PerformingPhysician { get; set; }

    public ICollection<SelectListItem> ModalityGroupList { get; set; }
    
    public ICollection<SelectListItem> ServiceList { get; set; }
    
    /// <summary>
    /// These JSON strings stay null for a new physician, or when the matching source collection is
    /// null.
    /// </summary>
    public string InitialModalityGroupData { get; set; }
    
    public string InitialServiceData { get; set; }

    public string InitialProcedureModalityGroupIdsData { get; set; }

    public string InitialProcedureServiceIdsData { get; set; }

    public string ModalityServiceMapData { get; set; }


    protected IPerformingPhysicianAppService AppService =>
        LazyServiceProvider.LazyGetRequiredService<IPerformingPhysicianAppService>();

    protected IModalityGroupLookupAppService ModalityGroupLookupAppService =>
           LazyServiceProvider.LazyGetRequiredService<IModalityGroupLookupAppService>();

    protected IServiceServiceAppService ServiceAppService =>
            LazyServiceProvider.LazyGetRequiredService<IServiceServiceAppService>();

    protected IModalityAppService ModalityAppService =>
            LazyServiceProvider.LazyGetRequiredService<IModalityAppService>();

    protected IModalityServiceAppService ModalityServiceAppService =>
            LazyServiceProvider.LazyGetRequiredService<IModalityServiceAppService>();


    public async Task OnGetAsync()
    {
        var modalityGroups = await ModalityGroupLookupAppService.GetModalityGroupsSelectTwoListAsync();
        var services = await ServiceAppService.GetServicesSelectTwoListAsync();

        if (Id != default)
        {
            PerformingPhysician = await AppService.GetAsync(Id);
            PerformingPhysicianContactInfoList = PerformingPhysician.PerformingPhysicianContactInfo.Select(x => new PerformingPhysicianContactInfoDto
            {
                ContactInfoId = x.ContactInfoId,
                Value = x.Value
            }).ToList();

            if (PerformingPhysician.PerformingPhysicianModalityGroups != null)
            {
                // Object lists are written with camelCase property names. The procedure id lists
                // below use the default serializer options.
                InitialModalityGroupData = JsonSerializer.Serialize(
                    PerformingPhysician.PerformingPhysicianModalityGroups,
                    new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase }
                );
            }

            if (PerformingPhysician.PerformingPhysicianServices != null)
            {
                InitialServiceData = JsonSerializer.Serialize(
                    PerformingPhysician.PerformingPhysicianServices,
                    new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase }
                );
            }


            if (PerformingPhysician.ProcedureModalityGroupIds != null)
            {
                InitialProcedureModalityGroupIdsData = JsonSerializer.Serialize(
                    PerformingPhysician.ProcedureModalityGroupIds
                );
            }
            if (PerformingPhysician.ProcedureServiceIds != null)
            {
                InitialProcedureServiceIdsData = JsonSerializer.Serialize(
                    PerformingPhysician.ProcedureServiceIds
                );
            }
        }
        
        // No option is marked selected in these lists, unlike the patient modal.
        ModalityGroupList = modalityGroups.Value.Select(x => new SelectListItem()
        {
            Value = x.Id.ToString(),
            Text = x.Text,
        }).ToList();

        ServiceList = services.Value.Select(x => new SelectListItem()
        {
            Value = x.Id.ToString(),
            Text = x.Text,
        }).ToList();

        // The map covers every group in the option list, whether or not the physician is being
        // edited.
        var modalityGroupServicesMap = await BuildModalityGroupServiceMapAsync(
            modalityGroups.Value.Select(x => x.Id).ToList()
        );

        // The map is serialized with default options, giving Guid-string keys mapped to arrays of
        // Guid-string service ids.
        ModalityServiceMapData = JsonSerializer.Serialize(modalityGroupServicesMap);
    }

    async Task<Dictionary<string, List<string>>> BuildModalityGroupServiceMapAsync(List<Guid> modalityGroupIds)
    {
        // Each requested group is seeded with an empty list, so a group with no modalities still
        // appears with no services.
        var result = modalityGroupIds.ToDictionary(id => id.ToString(), _ => new List<string>());

        var modalitiesResult = await ModalityAppService.GetListByModalityGroupAsync(modalityGroupIds);
        var modalities = modalitiesResult.Value;

        // When no modality list comes back, every group keeps its empty list and the deduplication
        // is skipped.
        if (modalities != null)
        {
            foreach (var modality in modalities)
            {
                // A modality with no group, or whose group is not among the requested ids, is
                // skipped.
                var key = modality.Group?.Id.ToString();
                if (key != null && result.TryGetValue(key, out var ids))
                {
                    // The service ids are fetched with one call per matching modality. A null
                    // Value counts as no services.
                    var modalityServicesResult = await ModalityServiceAppService.GetModalityServicesIdsAsync(modality.Id);
                    ids.AddRange((modalityServicesResult.Value ?? new List<Guid>()).Select(x => x.ToString()));
                }
            }

            // Modalities in the same group can share services. For example, M1 offering S1 and S2
            // plus M2 offering S2 gives S1, S2, S2, which this loop reduces to S1, S2. The loop
            // runs over a copied key list while it replaces values.
            foreach (var key in result.Keys.ToList())
                result[key] = result[key].Distinct().ToList();
        }

        return result;
    }

    public async Task<IActionResult> OnPostAsync()
    {
        // Create or update is chosen only by Id, as in the patient modal.
        if (Id == default)
            await AppService.CreateAsync(PerformingPhysician);
        else
            await AppService.UpdateAsync(Id, PerformingPhysician);
        return NoContent();
    }

    /// <summary>
    /// Filled in OnGetAsync only when editing, and otherwise empty.
    /// </summary>
    public List<PerformingPhysicianContactInfoDto> PerformingPhysicianContactInfoList { get; set; } = new List<PerformingPhysicianContactInfoDto>();
}
