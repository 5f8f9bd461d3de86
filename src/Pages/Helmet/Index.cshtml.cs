/*
 * Backs the Helmet landing page; OnGet does nothing.
 */
using Zalvotia.Ics.Helmet.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Helmet.Web.Pages.Helmet;

public class IndexModel : HelmetPageModel
{
    public void OnGet()
    {

    }
}
