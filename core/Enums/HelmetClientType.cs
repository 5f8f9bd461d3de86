namespace Zalvotia.Ics.Helmet.Enums;

/// <summary>
/// The kind of device; helmets and forklifts share the client pages and storage.
/// </summary>
public enum HelmetClientType
{
    Helmet,
    Forklift
}
