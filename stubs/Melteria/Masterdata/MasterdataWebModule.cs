// Stand-in for the Masterdata module of the clinic program: its web module, whose assembly holds
// the lookup services.
using Volo.Abp.Modularity;

namespace Melteria.Masterdata.Web;

public class MasterdataWebModule : AbpModule;
