/*
 * Base class for the helmet pages. It makes localized text lookups use the helmet resource and
 * makes ObjectMapper use the mapper registered for the web module, so the profile's maps apply.
 */
using Zalvotia.Ics.Helmet.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Helmet.Web.Pages;

public abstract class HelmetPageModel : AbpPageModel
{
    protected HelmetPageModel()
    {
        LocalizationResourceType = typeof(HelmetResource);
        ObjectMapperContext = typeof(HelmetWebModule);
    }
}
