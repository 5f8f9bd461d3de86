/*
 * Page model for the client list. The client type is bound from the query on GET and kept as a
 * hidden field, while the GET handler itself does no work.
 */
#pragma warning disable CS0436
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Enums;
using Zalvotia.Ics.Helmet.Localization;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Helmet.Web.Pages.Clients.HelmetClient;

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
