// Stand-in for the Shared module of the clinic program: its web module, with nothing to configure here.
using Volo.Abp.Modularity;

namespace Melteria.Shared.Web;

public class sharedWebModule : AbpModule;
