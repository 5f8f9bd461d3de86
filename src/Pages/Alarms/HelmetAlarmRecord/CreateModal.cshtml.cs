/*
 * Handles the submit of a create form shown in a modal. On POST, ASP.NET Core binds the form
 * fields into ViewModel; OnPostAsync maps it to the create/update DTO and hands it to the injected
 * service, then replies with an empty result.
 */
namespace Zalvotia.Ics.Helmet.Web.Pages.Alarms.HelmetAlarmRecord
{
    using System.ComponentModel.DataAnnotations;
    using System.Threading.Tasks;
    using Zalvotia.Ics.Helmet.Alarms;
    using Zalvotia.Ics.Helmet.Alarms.Dtos;
    using Zalvotia.Ics.Helmet.Web.Pages.Alarms.HelmetAlarmRecord.ViewModels;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ApplicationModels;
    using Microsoft.AspNetCore.Mvc.RazorPages;
    using Volo.Abp.Application.Dtos;
    using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

    /// <summary>
    /// CreateModalModel
    /// </summary>
    public class CreateModalModel : HelmetPageModel
    {
        #region

        private readonly IHelmetAlarmRecordAppService _service;

        #endregion
        #region 构造方法

        public CreateModalModel(IHelmetAlarmRecordAppService service)
        {
			_service = service;
        }
        #endregion
        #region Bind属性

        /// <summary>
        /// [BindProperty] without SupportsGet fills this only on POST, so it is null during any
        /// GET.
        /// </summary>
        [BindProperty]
        public CreateEditHelmetAlarmRecordViewModel ViewModel { get; set; }

        #endregion
        #region OnGet/OnPost方法

        public virtual async Task<IActionResult> OnPostAsync()
        {
            #region ##Post
            // Relies on a mapping registered for this view-model and DTO pair.
            var input = ObjectMapper.Map<CreateEditHelmetAlarmRecordViewModel, CreateUpdateHelmetAlarmRecordDto>(ViewModel);
            await _service.CreateAsync(input);
            #endregion

            // A 204 reply has no body, so no page markup comes back into the modal.
            return NoContent();
        }
        #endregion
    }
}
