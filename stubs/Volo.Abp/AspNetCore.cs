// Stand-in for the ABP packages Volo.Abp.AspNetCore and Volo.Abp.AspNetCore.Mvc.
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.ApplicationParts;

namespace Microsoft.Extensions.DependencyInjection;

public static class AbpAspNetCoreServiceCollectionExtensions
{
    /// <summary>
    /// Throws when no environment is registered, unlike ABP, which returns an empty one.
    /// </summary>
    public static IWebHostEnvironment GetHostingEnvironment(this IServiceCollection services) =>
        services.GetSingletonInstance<IWebHostEnvironment>();

    public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder builder, System.Reflection.Assembly assembly)
    {
        if (!builder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(x => x.Assembly == assembly))
            builder.AddApplicationPart(assembly);
        return builder;
    }
}
