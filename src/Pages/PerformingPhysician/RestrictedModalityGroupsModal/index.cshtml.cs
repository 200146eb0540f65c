/*
 * Backs a modal that edits which modality groups a performing physician is restricted to. GET
 * loads the selectable modality groups, the physician's name and the current restriction IDs,
 * stored as a JSON string. POST sends the bound ID list back to the app service and returns no
 * content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Melteria.Masterdata.ModalityGroup;
using Melteria.UserManagement.Permissions;
using Melteria.UserManagement.PerformingPhysician;

namespace Melteria.UserManagement.Web.Pages.PerformingPhysician.RestrictedModalityGroupsModal
{
    [Authorize]
    public class IndexModel : UserManagementPageModel
    {
        /// <summary>
        /// Also bound on GET, so both handlers work on the same physician.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }
        
        public ICollection<SelectListItem> ModalityGroupList { get; set; } = new List<SelectListItem>();
        
        public string PerformingPhysicianName { get; set; }
        
        public string InitialRestrictedModalityGroupIdsData { get; set; }

        protected IPerformingPhysicianAppService AppService => LazyServiceProvider.LazyGetRequiredService<IPerformingPhysicianAppService>();
        protected IModalityGroupLookupAppService ModalityGroupLookupAppService => LazyServiceProvider.LazyGetRequiredService<IModalityGroupLookupAppService>();

        public async Task OnGetAsync()
        {
            // Get modality groups
            var modalityGroups = await ModalityGroupLookupAppService.GetModalityGroupsSelectTwoListAsync();
            // A null Value becomes an empty list, so the select list is empty instead of throwing;
            // IDs are turned into strings to fit SelectListItem.Value.
            ModalityGroupList = (modalityGroups.Value ?? new List<Masterdata.PagedResultToSelectTwo.SelectTwoDto<Guid>>())
                .Select(x => new SelectListItem
                {
                    Value = x.Id.ToString(),
                    Text = x.Text
                })
                .ToList();

            // Get performing physician details
            var performingPhysician = await AppService.GetAsync(Id);
            PerformingPhysicianName = performingPhysician.PerformingPhysicianName;

            // Get current restrictions
            var restrictions = await AppService.GetRestrictedModalityGroupsAsync(Id);
            // Two IDs give a JSON array string holding two quoted GUIDs; a null list gives "null".
            InitialRestrictedModalityGroupIdsData = JsonSerializer.Serialize(restrictions.ModalityGroupIds);
        }

        /// <summary>
        /// Bound on POST only; if nothing is posted, it stays an empty list and is sent as such.
        /// </summary>
        [BindProperty]
        public List<Guid> ModalityGroupIds { get; set; } = new();

        public async Task<IActionResult> OnPostAsync()
        {
            await AppService.UpdateRestrictedModalityGroupsAsync(Id, new RestrictedModalityGroupsDto { ModalityGroupIds = ModalityGroupIds });
            // Gives HTTP 204 without rendering the page.
            return NoContent();
        }
    }
}
