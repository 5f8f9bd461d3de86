/*
 * Backs the edit modal for helmet clients. GET runs the base page model's preparation, loads the
 * client by id and maps it into the form. POST maps the edited form to an update DTO and sends it
 * together with that id.
 */
#pragma warning disable CS0436
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClient.ViewModels;
using Zalvotia.Ics.Helmet.Web.Pages.Helmet.Clients.HelmetClient;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClient;

public class EditModalModel : HelmetClientPageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    private readonly IHelmetClientAppService _service;

    public EditModalModel(IHelmetClientAppService service)
    {
        _service = service;
    }

    public override async Task OnGetAsync()
    {
        await base.OnGetAsync();

        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<HelmetClientDto, CreateEditHelmetClientViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditHelmetClientViewModel, CreateUpdateHelmetClientDto>(ViewModel);

        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
