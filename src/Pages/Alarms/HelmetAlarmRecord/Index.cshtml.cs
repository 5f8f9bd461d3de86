/*
 * Prepares the alarm record list page on GET. It sets a default time window and builds the client
 * dropdown from every client the client service returns. None of its properties are bound from the
 * request, so they keep these defaults until a later request changes them.
 */
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Enums;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Alarms.HelmetAlarmRecord
{
    public class IndexModel : HelmetPageModel
    {
        private readonly IHelmetClientAppService _service;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime FilterStartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime FilterEndTime { get; set; }
        [Display(Name = "HelmetAlarmRecordClientName")]
        public Guid? ClientId { get; set; }

        public List<SelectListItem> ClientList { get; set; }


        public IndexModel(IHelmetClientAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            // The window starts at midnight seven days before today.
            FilterStartTime = DateTime.Today.AddDays(-7);
            // The window ends at the last second of today. For today 2:00 pm, the end is tomorrow
            // 00:00 minus one second, which is 23:59:59 today.
            FilterEndTime = DateTime.Today.AddDays(1).AddSeconds(-1);

            var clientListResultDto = await _service.GetAllListAsync();
            // Each client becomes an option whose text is its Name and whose value is its Id as a
            // string.
            ClientList = clientListResultDto.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
            // A blank first option lets the user leave the client unselected, which matches
            // ClientId being nullable.
            ClientList.Insert(0, new SelectListItem("", ""));


            await Task.CompletedTask;
        }

    }
}
