/*
 * Adds its items only when the main menu is built and ignores every other menu. Its labels are
 * HelmetResource texts looked up by key, and each item link carries the client type in its query.
 */
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Helmet.Localization;

namespace Zalvotia.Ics.Helmet.Web.Menus;

/// <summary>
/// Adds the forklift section to the main menu, with the names in ForkliftMenus; every page opens for forklifts.
/// </summary>
public class ForkliftMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<HelmetResource>();
        // The client page lives under the Forklift folder. History replay, areas, alarm records
        // and settings open the same pages as the helmet section, told apart only by the
        // ClientType value.
        context.Menu.AddItem(new ApplicationMenuItem(ForkliftMenus.Prefix, l["Menu:Forklift"])
            .AddItem(new ApplicationMenuItem(ForkliftMenus.Home, l["Menu:Home"], "/Home?ClientType=Forklift"))
            .AddItem(new ApplicationMenuItem(ForkliftMenus.ForkliftClient, l["Menu:ForkliftClient"], "/Forklift/Clients/HelmetClient?ClientType=Forklift"))
            .AddItem(new ApplicationMenuItem(ForkliftMenus.HistoryReplay, l["Menu:HistoryReplay"], "/Helmet/Records/HistoryReplay?ClientType=Forklift"))
            .AddItem(new ApplicationMenuItem(ForkliftMenus.HelmetArea, l["Menu:HelmetArea"], "/Areas/HelmetArea?ClientType=Forklift"))
            .AddItem(new ApplicationMenuItem(ForkliftMenus.HelmetAlarmRecord, l["Menu:HelmetAlarmRecord"], "/Alarms/HelmetAlarmRecord?ClientType=Forklift"))
            .AddItem(new ApplicationMenuItem(ForkliftMenus.HelmetClientSetting, l["Menu:HelmetClientSetting"], "/Clients/HelmetClientSetting?ClientType=Forklift")));
        // Nothing here awaits, so a completed task is returned.
        return Task.CompletedTask;
    }
}
