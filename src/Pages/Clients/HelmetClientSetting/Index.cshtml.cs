/*
 * Page model for the client settings list; its GET handler does no work.
 */
#pragma warning disable CS0436
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClientSetting;

public class IndexModel : HelmetPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
