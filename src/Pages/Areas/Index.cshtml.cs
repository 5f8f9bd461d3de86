/*
 * Page model for the areas index page; its GET handler does no work.
 */
#pragma warning disable CS0436
using Zalvotia.Ics.Helmet.Clients;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Areas;

public class IndexModel : HelmetPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
