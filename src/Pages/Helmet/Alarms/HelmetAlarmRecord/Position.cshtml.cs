/*
 * Passes Lng and Lat from the query string to a position page; OnGet does nothing, and a value
 * that is missing stays 0.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.Helmet.Web.Pages.Helmet.Alarms.HelmetAlarmRecord
{
    public class PositionModel : PageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public double Lng { get; set; }
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public double Lat { get; set; }
        public void OnGet()
        {
        }
    }
}
