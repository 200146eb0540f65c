// Stand-in for the Masterdata module.
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Melteria.Masterdata.Web;

public class MasterdataWebModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        foreach (var service in typeof(MasterdataAppService).GetInterfaces())
            context.Services.AddTransient(service, typeof(MasterdataAppService));
    }
}
