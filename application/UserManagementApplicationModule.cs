using Volo.Abp.Modularity;

namespace Melteria.UserManagement;

[DependsOn(typeof(UserManagementApplicationContractsModule))]
public class UserManagementApplicationModule : AbpModule
{
}
