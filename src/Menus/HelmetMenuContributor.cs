/*
 * Adds its section only when the main menu is built. Its labels are HelmetResource texts looked up
 * by key, and the home, client and history replay items pass ClientType=Helmet in their links.
 */
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Helmet.Localization;

namespace Zalvotia.Ics.Helmet.Web.Menus;

/// <summary>
/// Adds the helmet section to the main menu, with the names in HelmetMenus.
/// </summary>
public class HelmetMenuContributor : IMenuContributor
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
        // Areas, alarm records and setting profiles link without a ClientType, so those pages open
        // with none. The forklift section reaches the same pages with ClientType=Forklift.
        context.Menu.AddItem(new ApplicationMenuItem(HelmetMenus.Prefix, l["Menu:Helmet"])
            .AddItem(new ApplicationMenuItem(HelmetMenus.Home, l["Menu:Home"], "/Home?ClientType=Helmet"))
            .AddItem(new ApplicationMenuItem(HelmetMenus.HelmetClient, l["Menu:HelmetClient"], "/Clients/HelmetClient?ClientType=Helmet"))
            .AddItem(new ApplicationMenuItem(HelmetMenus.HistoryReplay, l["Menu:HistoryReplay"], "/Helmet/Records/HistoryReplay?ClientType=Helmet"))
            .AddItem(new ApplicationMenuItem(HelmetMenus.HelmetArea, l["Menu:HelmetArea"], "/Areas/HelmetArea"))
            .AddItem(new ApplicationMenuItem(HelmetMenus.HelmetAlarmRecord, l["Menu:HelmetAlarmRecord"], "/Alarms/HelmetAlarmRecord"))
            .AddItem(new ApplicationMenuItem(HelmetMenus.HelmetClientSetting, l["Menu:HelmetClientSetting"], "/Clients/HelmetClientSetting")));
        // Nothing here awaits, so a completed task is returned.
        return Task.CompletedTask;
    }
}
