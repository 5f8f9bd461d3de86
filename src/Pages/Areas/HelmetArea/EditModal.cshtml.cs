/*
 * Loads one area into an edit modal and saves the changes. GET reads the area by Id and maps it
 * into the view model. POST maps the bound view model back to an update DTO and sends it with the
 * same Id.
 */
using Zalvotia.Ics.Helmet.Areas;
using Zalvotia.Ics.Helmet.Areas.Dtos;
using Zalvotia.Ics.Helmet.Web.Pages.Areas.HelmetArea.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Helmet.Web.Pages.Areas.HelmetArea
{
    public class EditModalModel : HelmetPageModel
    {
        private readonly IHelmetAreaAppService _service;
        /// <summary>
        /// Id binds from the query string on GET. Rendered as a hidden field, it returns on POST,
        /// so both handlers work on the same area.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }
        [BindProperty]
        public CreateEditHelmetAreaViewModel ViewModel { get; set; }

        public EditModalModel(IHelmetAreaAppService service)
        {
            _service = service;
        }
        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            // Mapping to the view model keeps the form to the editable fields.
            ViewModel = ObjectMapper.Map<HelmetAreaDto, CreateEditHelmetAreaViewModel>(dto);
        }
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditHelmetAreaViewModel, CreateUpdateHelmetAreaDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            // On success the handler returns an empty 204 response instead of a page.
            return NoContent();
        }
    }
}
