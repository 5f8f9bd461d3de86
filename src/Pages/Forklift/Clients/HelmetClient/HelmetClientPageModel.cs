/*
 * Shared base for the forklift client create and edit modals. It owns the bound view model and the
 * setting dropdown. OnGetAsync lists all client settings as options, with a blank first entry.
 * Subclasses call it before setting up ViewModel.
 */
using Zalvotia.Ics.Helmet.Clients;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Forklift.Clients.HelmetClient;

public abstract class HelmetClientPageModel : HelmetPageModel
{
    [BindProperty]
    public ViewModels.CreateEditForkliftClientViewModel ViewModel { get; set; }
    [BindProperty]
    public List<SelectListItem> SettingList { get; set; }
    private IHelmetClientSettingAppService _clientSettingService;
    /// <summary>
    /// The settings service is resolved on first use and cached in the field, so a page that never
    /// reads it never resolves it.
    /// </summary>
    protected IHelmetClientSettingAppService ClientSettingService => _clientSettingService ??= LazyServiceProvider.LazyGetRequiredService<IHelmetClientSettingAppService>();

    public virtual async Task OnGetAsync()
    {
        var settingListResultDto = await ClientSettingService.GetAllListAsync();
        SettingList = settingListResultDto.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
        // The blank first option has an empty value, so choosing it leaves the nullable SettingId
        // empty.
        SettingList.Insert(0, new SelectListItem("", ""));
    }
}
