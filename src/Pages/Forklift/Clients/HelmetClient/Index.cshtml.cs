/*
 * Backs the client list page; ClientType binds from the query string on GET and is rendered as a
 * hidden field.
 */
using Zalvotia.Ics.Helmet.Enums;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Forklift.Clients.HelmetClient;

public class IndexModel : HelmetPageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public HelmetClientType ClientType { get; set; }
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
