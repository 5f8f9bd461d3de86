/*
 * Edits one client through a modal. GET fills the setting dropdown through the base class, then
 * loads the client by Id and maps it into the view model. POST maps the bound view model to an
 * update DTO and sends it with the same Id.
 */
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Forklift.Clients.HelmetClient;

public class EditModalModel : HelmetClientPageModel
{
    private readonly IHelmetClientAppService _service;

    /// <summary>
    /// Id binds from the query on GET. The hidden field carries it back on POST.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }
    public EditModalModel(IHelmetClientAppService service)
    {
        _service = service;
    }

    public override async Task OnGetAsync()
    {
        await base.OnGetAsync();

        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<HelmetClientDto, ViewModels.CreateEditForkliftClientViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {

        // Unlike the create modal, no ClientType is copied here, so the type comes only from what
        // bound to ViewModel.
        var dto = ObjectMapper.Map<ViewModels.CreateEditForkliftClientViewModel, CreateUpdateHelmetClientDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
