/*
 * Defines the rows stored through the EF Core context: clients, their setting profiles, drawn
 * areas and alarm records. Every row derives from HelmetEntity, which is the constraint the CRUD
 * base puts on its entity type, and the base finds rows by the Id that HelmetEntity adds. Each row
 * mirrors its DTO field for field, so the AutoMapper maps copy values by name.
 */
using Zalvotia.Ics.Helmet.Enums;

namespace Zalvotia.Ics.Helmet.EntityFrameworkCore;

public abstract class HelmetEntity
{
    public Guid Id { get; set; }
}

public class HelmetClient : HelmetEntity
{
    public string Code { get; set; }

    public string Name { get; set; }

    public HelmetClientType ClientType { get; set; }

    public Guid? SettingId { get; set; }

    public string Remark { get; set; }
}

public class HelmetClientSetting : HelmetEntity
{
    public string Name { get; set; }

    public int Interval { get; set; }

    public Guid? MessageGroupId { get; set; }

    public string Remark { get; set; }
}

public class HelmetArea : HelmetEntity
{
    public string Name { get; set; }

    public int Index { get; set; }

    public HelmetShape Shape { get; set; }

    public string ShapeData { get; set; }

    public int Order { get; set; }

    public string Remark { get; set; }
}

public class HelmetAlarmRecord : HelmetEntity
{
    public DateTime RecordTime { get; set; }

    public Guid ClientId { get; set; }

    public string ClientName { get; set; }

    public string DeviceNo { get; set; }

    public Guid AreaId { get; set; }

    public string AreaName { get; set; }

    public double Lng { get; set; }

    public double Lat { get; set; }
}
