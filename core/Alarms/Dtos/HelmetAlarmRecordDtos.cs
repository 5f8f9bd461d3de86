/*
 * Carries an alarm record to and from the pages and the list endpoint. The create-and-update form
 * holds every field, and the listed form only adds the Id.
 */
namespace Zalvotia.Ics.Helmet.Alarms.Dtos;

public class CreateUpdateHelmetAlarmRecordDto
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

public class HelmetAlarmRecordDto : CreateUpdateHelmetAlarmRecordDto
{
    public Guid Id { get; set; }
}
