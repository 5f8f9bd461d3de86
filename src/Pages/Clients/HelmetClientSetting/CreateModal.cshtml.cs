/*
 * Backs the create modal for client settings. The class declares no GET handler, so ViewModel is
 * not prefilled when the form is first shown. POST maps the bound form into a create DTO and saves
 * it through the settings service.
 */
#pragma warning disable CS0436
using Zalvotia.Ics.Helmet.Areas.Dtos;
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClientSetting.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClientSetting;

public class CreateModalModel : HelmetPageModel
{
    [BindProperty]
    public CreateEditHelmetClientSettingViewModel ViewModel { get; set; }

    private readonly IHelmetClientSettingAppService _service;

    public CreateModalModel(IHelmetClientSettingAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditHelmetClientSettingViewModel, CreateUpdateHelmetClientSettingDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
