// Stand-in for the platform's account module: cookie sign-in, with the plain login page Pages/Account/Login.cshtml,
// which checks no password.
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Stubs.Account;

public class AccountModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme)
            .AddCookie(options => options.LoginPath = "/Account/Login");
    }
}
