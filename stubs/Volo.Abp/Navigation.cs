// Stand-in for the ABP package Volo.Abp.UI.Navigation, with the menu manager that runs the
// contributors for the layout.
using System.Security.Claims;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation;

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public static class StandardMenus
{
    public const string Main = "Main";
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public class ApplicationMenu(string name)
{
    public string Name => name;
    public List<ApplicationMenuItem> Items { get; } = new();

    public void AddItem(ApplicationMenuItem item) => Items.Add(item);
}

public class ApplicationMenuItem(string name, string displayName, string url = null, string icon = null)
{
    public string Name => name;
    public string DisplayName => displayName;
    public string Url => url;
    public string Icon => icon;
    public bool RequiresAuthentication { get; set; }
    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenuItem AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
{
    public ApplicationMenu Menu => menu;

    public IStringLocalizer GetLocalizer<T>() => serviceProvider.GetRequiredService<IStringLocalizer<T>>();
}

public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider) : ITransientDependency
{
    /// <summary>
    /// Builds the named menu with only the items the user may see.
    /// </summary>
    public async Task<ApplicationMenu> GetAsync(string name, ClaimsPrincipal user)
    {
        var context = new MenuConfigurationContext(new ApplicationMenu(name), serviceProvider);
        foreach (var contributor in options.Value.MenuContributors)
            await contributor.ConfigureMenuAsync(context);
        Filter(context.Menu.Items, user.Identity.IsAuthenticated);
        return context.Menu;
    }

    static void Filter(List<ApplicationMenuItem> items, bool authenticated)
    {
        items.RemoveAll(x => x.RequiresAuthentication && !authenticated);
        items.ForEach(x => Filter(x.Items, authenticated));
    }
}
