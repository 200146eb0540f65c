// Stand-in for the Shared module.
using Volo.Abp.Modularity;

namespace Melteria.Shared.Web;

public class sharedWebModule : AbpModule;
