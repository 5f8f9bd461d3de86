// Stand-in for ABP's Razor Pages base class: the object mapper of the page's context, the lazy service provider,
// and the framework's refusal of a posted view model that breaks its validation attributes.
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

public abstract class AbpPageModel : PageModel
{
    public Type LocalizationResourceType { get; set; }

    public Type ObjectMapperContext { get; set; }

    protected IObjectMapper ObjectMapper =>
        (IObjectMapper)HttpContext.RequestServices.GetRequiredService(typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext));

    protected NoContentResult NoContent() => new();

    public IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();

    /// <summary>
    /// On a post, only the validation attributes of the bound properties can refuse it (400 with the messages);
    /// a value that does not convert, such as an empty number, leaves the property at its default.
    /// </summary>
    public override async Task OnPageHandlerExecutionAsync(PageHandlerExecutingContext context, PageHandlerExecutionDelegate next)
    {
        if (HttpMethods.IsPost(Request.Method))
        {
            ModelState.Clear();
            foreach (var property in GetType().GetProperties().Where(property => property.IsDefined(typeof(BindPropertyAttribute), true)))
            {
                if (property.GetValue(this) is { } value)
                {
                    TryValidateModel(value, property.Name);
                }
            }
            if (!ModelState.IsValid)
            {
                context.Result = BadRequest(string.Join("\n", ModelState.Values.SelectMany(entry => entry.Errors).Select(error => error.ErrorMessage)));
                return;
            }
        }
        await base.OnPageHandlerExecutionAsync(context, next);
    }
}
