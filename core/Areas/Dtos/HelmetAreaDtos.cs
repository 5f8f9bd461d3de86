/*
 * Carries a drawn area to and from the dialogs and the list endpoint. The create-and-update form
 * holds every stored field, and the listed form only adds the Id.
 */
using Zalvotia.Ics.Helmet.Enums;

namespace Zalvotia.Ics.Helmet.Areas.Dtos;

public class CreateUpdateHelmetAreaDto
{
    public string Name { get; set; }

    public int Index { get; set; }

    public HelmetShape Shape { get; set; }

    /// <summary>
    /// The drawn points of the area's outline.
    /// </summary>
    public string ShapeData { get; set; }

    public int Order { get; set; }

    public string Remark { get; set; }
}

public class HelmetAreaDto : CreateUpdateHelmetAreaDto
{
    public Guid Id { get; set; }
}
