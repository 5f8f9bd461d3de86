/*
 * Loads an existing record into an edit form and saves changes to it. On GET, Id is bound from the
 * request because SupportsGet is set, and the DTO fetched by that Id is mapped into ViewModel for
 * display. On POST, Id comes back from the hidden input and ViewModel from the form fields. The
 * edited values are then mapped to the create/update DTO and sent to UpdateAsync.
 */
namespace Zalvotia.Ics.Helmet.Web.Pages.Alarms.HelmetAlarmRecord
{
    using System;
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
    /// EditModalModel
    /// </summary>
    public class EditModalModel : HelmetPageModel
    {
        #region

        private readonly IHelmetAlarmRecordAppService _service;

        #endregion

        #region 构造方法

        public EditModalModel(IHelmetAlarmRecordAppService service)
        {
			_service = service;
        }
        #endregion

        #region Bind属性

    		/// <summary>
		/// 主键标识
		/// </summary>
		[HiddenInput]
		[BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// Bound only on POST; on GET it is filled by OnGetAsync instead.
        /// </summary>
        [BindProperty]
        public CreateEditHelmetAlarmRecordViewModel ViewModel { get; set; }

        #endregion
        #region OnGet/OnPost方法
        /// <summary>
        /// Returns no IActionResult, so the page itself renders after ViewModel is set.
        /// </summary>
        public virtual async Task OnGetAsync()
        {   
            #region ##Get
            var dto = await _service.GetAsync(Id).ConfigureAwait(false);
            // Uses a different mapping than the POST handler: the read DTO to the view model.
            ViewModel = ObjectMapper.Map<HelmetAlarmRecordDto, CreateEditHelmetAlarmRecordViewModel>(dto);

            #endregion

        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            #region ##Post
            var input = ObjectMapper.Map<CreateEditHelmetAlarmRecordViewModel, CreateUpdateHelmetAlarmRecordDto>(ViewModel);
            // The record to change is chosen by the bound Id, not by anything inside input.
            await _service.UpdateAsync(Id, input);
            #endregion

            // An empty 204 reply, the same as the create page.
            return NoContent();
        }
        #endregion
    }
}
