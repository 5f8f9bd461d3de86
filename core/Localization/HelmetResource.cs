namespace Zalvotia.Ics.Helmet.Localization;

/// <summary>
/// The module's texts, in Localization/Helmet/en.json.
/// </summary>
public class HelmetResource
{
}
