/*
 * Shared base for the helmet client modals. It works like the forklift base but binds a view model
 * from the Clients.HelmetClient.ViewModels namespace. On GET it fills SettingList from every
 * client setting, with a blank first option. The settings service is resolved only when first
 * used.
 */
using Zalvotia.Ics.Helmet.Clients;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.ObjectMapping;


namespace Zalvotia.Ics.Helmet.Web.Pages.Helmet.Clients.HelmetClient
{
    public abstract class HelmetClientPageModel : HelmetPageModel
    {
        [BindProperty]
        public Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClient.ViewModels.CreateEditHelmetClientViewModel ViewModel { get; set; }
        [BindProperty]
        public List<SelectListItem> SettingList { get; set; }
        private IHelmetClientSettingAppService _clientSettingService;
        /// <summary>
        /// The service is resolved once, on first access, and cached in the field for later calls.
        /// </summary>
        protected IHelmetClientSettingAppService ClientSettingService => _clientSettingService ??= LazyServiceProvider.LazyGetRequiredService<IHelmetClientSettingAppService>();

        public virtual async Task OnGetAsync()
        {
            var settingListResultDto = await ClientSettingService.GetAllListAsync();
            // Each setting becomes an option whose text is its Name and whose value is its Id as a
            // string.
            SettingList = settingListResultDto.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
            // The blank first option lets the form leave the setting unselected.
            SettingList.Insert(0, new SelectListItem("", ""));
        }
    }
}
