/*
 * Root module: naming the web and application modules makes AddApplicationAsync load both,
 * together with their own dependencies.
 */
using Melteria.UserManagement.Web;
using Volo.Abp.Modularity;

namespace Melteria.UserManagement.Host;

[DependsOn(typeof(UserManagementWebModule), typeof(UserManagementApplicationModule))]
public class UserManagementHostModule : AbpModule;
