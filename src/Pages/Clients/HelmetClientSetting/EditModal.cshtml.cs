/*
 * Backs the edit modal for client settings. GET loads the setting for the id in the query string
 * and maps it into the bound form. POST maps the posted form into an update DTO and saves it under
 * the same id, which comes back as a hidden field.
 */
#pragma warning disable CS0436
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClientSetting.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClientSetting;

public class EditModalModel : HelmetPageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditHelmetClientSettingViewModel ViewModel { get; set; }

    private readonly IHelmetClientSettingAppService _service;

    public EditModalModel(IHelmetClientSettingAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<HelmetClientSettingDto, CreateEditHelmetClientSettingViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditHelmetClientSettingViewModel, CreateUpdateHelmetClientSettingDto>(ViewModel);

        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
