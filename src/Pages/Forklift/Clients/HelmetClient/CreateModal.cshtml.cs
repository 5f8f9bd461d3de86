/*
 * Creates a client of a given type through a modal. GET first fills the setting dropdown through
 * the base class. It then starts an empty view model stamped with the type from the request. POST
 * maps the view model to a create DTO and sends it to the client service.
 */
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.Enums;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Forklift.Clients.HelmetClient;

public class CreateModalModel : HelmetClientPageModel
{
    private readonly IHelmetClientAppService _service;

    /// <summary>
    /// ClientType binds from the query string on GET. As a hidden field, it comes back on POST.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public HelmetClientType ClientType { get; set; }

    public CreateModalModel(IHelmetClientAppService service)
    {
        _service = service;
    }

    public override async Task OnGetAsync()
    {
        // The base call must run first so SettingList is filled before the form renders.
        await base.OnGetAsync();
        ViewModel = new ViewModels.CreateEditForkliftClientViewModel();
        ViewModel.ClientType = ClientType;
    }
    public virtual async Task<IActionResult> OnPostAsync()
    {
        // Copying the page-level ClientType onto the view model means the created client takes its
        // type from this hidden field.
        ViewModel.ClientType = ClientType;
        var dto = ObjectMapper.Map<ViewModels.CreateEditForkliftClientViewModel, CreateUpdateHelmetClientDto>(ViewModel);
        await _service.CreateAsync(dto);
        // On success the handler returns an empty 204 response.
        return NoContent();
    }
}
