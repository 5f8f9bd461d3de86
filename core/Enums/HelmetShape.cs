namespace Zalvotia.Ics.Helmet.Enums;

/// <summary>
/// The shape of a monitored area; its ShapeData holds the points of the outline.
/// </summary>
public enum HelmetShape
{
    Polygon = 1
}
