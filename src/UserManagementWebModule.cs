/*
 * Sets up the user management web layer as an ABP module that depends on the shared, masterdata,
 * application contracts, theme and AutoMapper modules. PreConfigureServices runs before
 * ConfigureServices, so localization and MVC application part settings are in place before
 * services are registered. ConfigureServices then adds the menu contributor, embedded files,
 * object mapping and bundling.
 */
using System.Reflection;
using Melteria.Masterdata.Web;
using Melteria.Shared.Web;
using Melteria.UserManagement.Localization;
using Melteria.UserManagement.Web.Menus;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Melteria.UserManagement.Web;

[DependsOn(typeof(sharedWebModule), typeof(MasterdataWebModule), typeof(UserManagementApplicationContractsModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule), typeof(AbpAutoMapperModule))]
public class UserManagementWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // Validation and display attribute texts in this assembly's models are looked up in the
        // UserManagementResource localization resource.
        context.Services.PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            options.AddAssemblyResource(typeof(UserManagementResource), typeof(UserManagementWebModule).Assembly);
        });

        // Makes MVC discover this assembly's pages and controllers, and adds the assembly only if
        // it is not already registered as an application part.
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(UserManagementWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var env = context.Services.GetHostingEnvironment();

        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new UserManagementMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // The Razor pages and static files embedded in this assembly are served through the
            // virtual file system.
            options.FileSets.AddEmbedded<UserManagementWebModule>();
        });

        context.Services.AddAutoMapperObjectMapper<UserManagementWebModule>();
        // With validate set to true, the mapping profiles in this assembly are checked when the
        // module is configured.
        Configure<AbpAutoMapperOptions>(options => { options.AddMaps<UserManagementWebModule>(validate: true); });
        
        Configure<RazorPagesOptions>(options =>
        {
        });

        // Outside the development environment, script and style bundles are combined and minified.
        // In development, bundling uses its default mode.
        if (!env.IsDevelopment())
            Configure<AbpBundlingOptions>(options => { options.Mode = BundlingMode.BundleAndMinify; });
    }
}
