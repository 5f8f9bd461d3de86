/*
 * Backs the create modal for helmet areas. GET builds a blank form, preset to the polygon shape
 * and to the next display index. POST maps the bound form to a create DTO and saves it through the
 * area service.
 */
#pragma warning disable CS0436
using Zalvotia.Ics.Helmet.Areas;
using Zalvotia.Ics.Helmet.Areas.Dtos;
using Zalvotia.Ics.Helmet.Enums;
using Zalvotia.Ics.Helmet.Web.Pages.Areas.HelmetArea.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Areas.HelmetArea;

public class CreateModalModel : HelmetPageModel
{
    [BindProperty]
    public CreateEditHelmetAreaViewModel ViewModel { get; set; }

    private readonly IHelmetAreaAppService _service;

    public CreateModalModel(IHelmetAreaAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        ViewModel = new CreateEditHelmetAreaViewModel();
        // Preselects the polygon shape.
        ViewModel.Shape = (int)HelmetShape.Polygon;
        // Proposes one past the highest existing index; for example, a maximum of 4 gives 5.
        ViewModel.Index = await _service.GetMaxIndexAsync() + 1;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditHelmetAreaViewModel, CreateUpdateHelmetAreaDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
