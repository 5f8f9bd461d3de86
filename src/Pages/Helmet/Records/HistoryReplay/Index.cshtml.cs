/*
 * Prepares the history replay page. It builds a client dropdown for the client type taken from the
 * query string and starts with an empty date.
 */
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.Enums;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Helmet.Records.HistoryReplay
{
    /// <summary>
    /// The attribute requires an authenticated user for every handler on this page.
    /// </summary>
    [Authorize()]
    public class IndexModel : HelmetPageModel
    {
        private readonly IHelmetClientAppService _clientService;

        /// <summary>
        /// ClientId and Date have no BindProperty, so the request never fills them.
        /// </summary>
        [Display(Name = "HelmetClientName")]
        public Guid? ClientId { get; set; }
        [Display(Name = "HelmetRecordRecordTime")]

       
        public string Date { get; set; }
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public HelmetClientType ClientType { get; set; }

        public List<SelectListItem> ClientList { get; set; }
        public IndexModel(
        IHelmetClientAppService clientService
)
        {
            _clientService = clientService;
        }

        public async Task OnGetAsync()
        {

            
          // The bound ClientType is passed to the service, so the list depends on the type in the
          // query.
          var  clientListResultDto = await _clientService.GetAllListAsync( ClientType);
          // This list has no blank first option, unlike the other dropdowns.
          ClientList = clientListResultDto.Items.Select(item => new SelectListItem(item.Name,item.Id.ToString()))
                .ToList();
            // Date starts as an empty string, not null.
            Date = "";
        }

    }
}
