/*
 * Backs the area list page; its GET handler does no work and loads no data.
 */
using Zalvotia.Ics.Helmet.Enums;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Areas.HelmetArea
{
    public class IndexModel : HelmetPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }
}
