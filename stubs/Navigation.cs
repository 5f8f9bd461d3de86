// Stand-in for ABP's navigation package: menus built by the contributors in AbpNavigationOptions.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation;

public static class StandardMenus
{
    /// <summary>
    /// Only the main menu name is defined here, whereas ABP's StandardMenus also names the user and
    /// shortcut menus.
    /// </summary>
    public const string Main = "Main";
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
{
    public ApplicationMenu Menu { get; } = menu;

    public IStringLocalizer GetLocalizer<TResource>() => serviceProvider.GetRequiredService<IStringLocalizer<TResource>>();
}

public class ApplicationMenuItem(string name, string displayName, string url = null)
{
    public string Name { get; } = name;

    public string DisplayName { get; } = displayName;

    public string Url { get; } = url;

    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenuItem AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class ApplicationMenu(string name) : ApplicationMenuItem(name, name);

public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider) : ITransientDependency
{
    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var context = new MenuConfigurationContext(new ApplicationMenu(name), serviceProvider);
        foreach (var contributor in options.Value.MenuContributors)
        {
            await contributor.ConfigureMenuAsync(context);
        }
        return context.Menu;
    }
}
