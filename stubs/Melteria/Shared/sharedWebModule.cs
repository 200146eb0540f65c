// Stand-in for the Shared module: its web module, with nothing to configure here.
using Volo.Abp.Modularity;

namespace Melteria.Shared.Web;

public class sharedWebModule : AbpModule;
