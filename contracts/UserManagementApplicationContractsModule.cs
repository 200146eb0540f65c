/*
 * Adds this assembly's embedded files to the virtual file system, where Program serves them as
 * static files and the localizer factory reads the module's texts.
 */
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Melteria.UserManagement;

public class UserManagementApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpVirtualFileSystemOptions>(options => options.FileSets.AddEmbedded<UserManagementApplicationContractsModule>());
    }
}
