// Stand-in for the ABP package Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared; the layout is Pages/Shared/_Layout.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;

public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
{
    /// <summary>
    /// ABP's module also adds theme bundles; this stub does not.
    /// </summary>
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton<IStringLocalizerFactory, JsonStringLocalizerFactory>().AddLocalization();
        context.Services.ExecutePreConfiguredActions(context.Services.AddRazorPages());
    }
}
