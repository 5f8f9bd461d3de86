/*
 * Backs the create modal for helmet clients of a given type. The type is bound from the query
 * string on GET and returns as a hidden field on POST. GET runs the base page model's preparation
 * first, then stamps a blank form with that type. POST maps the form to a create DTO and saves it.
 */
#pragma warning disable CS0436
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.Enums;
using Zalvotia.Ics.Helmet.Localization;
using Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClient.ViewModels;
using Zalvotia.Ics.Helmet.Web.Pages.Helmet.Clients.HelmetClient;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClient;

public class CreateModalModel : HelmetClientPageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public HelmetClientType ClientType { get; set; }

    private readonly IHelmetClientAppService _service;

    public CreateModalModel(IHelmetClientAppService service)
    {
        _service = service;
    }

    public override async Task OnGetAsync()
    {
        await base.OnGetAsync();
        ViewModel = new CreateEditHelmetClientViewModel();
        ViewModel.ClientType = ClientType;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // Copies the separately bound type onto the form before mapping. The view model's own
        // ClientType is left out of the dynamic form, so it is not posted back.
        ViewModel.ClientType = ClientType;
        var dto = ObjectMapper.Map<CreateEditHelmetClientViewModel, CreateUpdateHelmetClientDto>(ViewModel);

        await _service.CreateAsync(dto);
        return NoContent();
    }
}
