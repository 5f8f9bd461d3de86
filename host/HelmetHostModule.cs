using Stubs.Account;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Helmet.Web;

namespace Zalvotia.Ics.Helmet.Host;

/// <summary>
/// The example host: the Helmet web module, with the sign-in stand-in in place of the platform's account module.
/// </summary>
[DependsOn(typeof(HelmetWebModule), typeof(AccountModule))]
public class HelmetHostModule : AbpModule
{
}
