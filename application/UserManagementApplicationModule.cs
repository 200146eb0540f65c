/*
 * Registers the context on SQLite with the Default connection string and creates the schema at
 * startup.
 */
using Melteria.UserManagement.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace Melteria.UserManagement;

[DependsOn(typeof(UserManagementApplicationContractsModule))]
public class UserManagementApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var configuration = context.Services.GetConfiguration();
        context.Services.AddDbContext<UserManagementDbContext>(options => options.UseSqlite(configuration.GetConnectionString("Default")));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // The context is registered as scoped, so it is taken from a scope of its own here.
        // EnsureCreated builds the tables only when the database has none, so a changed model is
        // not applied to an existing file.
        scope.ServiceProvider.GetRequiredService<UserManagementDbContext>().Database.EnsureCreated();
    }
}
