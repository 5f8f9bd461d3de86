using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Helmet;

/// <summary>
/// The module's SignalR layer; no hub of it is used by the web pages.
/// </summary>
public class HelmetSignalRModule : AbpModule
{
}
