// Stand-in for the ABP package Volo.Abp.AspNetCore.Mvc.UI.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

public abstract class AbpPageModel : PageModel
{
    public IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();

    protected Type LocalizationResourceType { get; set; }

    /// <summary>
    /// This stub creates a new localizer on each use, whereas ABP's page model creates it once and
    /// keeps it.
    /// </summary>
    protected IStringLocalizer L => HttpContext.RequestServices.GetRequiredService<IStringLocalizerFactory>().Create(LocalizationResourceType);

    protected NoContentResult NoContent() => new();
}
