// Stand-in for the ABP package Volo.Abp.UI.Navigation; the layout runs the contributors.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;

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

    /// <summary>
    /// ABP's AddItem returns the menu so calls can be chained; this one returns nothing.
    /// </summary>
    public void AddItem(ApplicationMenuItem item) => Items.Add(item);
}

/// <summary>
/// ABP rejects a blank name or display name here; this stub does not check.
/// </summary>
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
