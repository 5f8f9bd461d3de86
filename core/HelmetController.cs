/*
 * Exposes read-only JSON lists under api/helmet. Each action hands its query parameters straight
 * to one app service and returns that service's ListResultDto unchanged.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Helmet.Alarms;
using Zalvotia.Ics.Helmet.Alarms.Dtos;
using Zalvotia.Ics.Helmet.Areas;
using Zalvotia.Ics.Helmet.Areas.Dtos;
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.Enums;

namespace Zalvotia.Ics.Helmet;

/// <summary>
/// The lists that the page scripts fill their tables from.
/// </summary>
[ApiController]
[Route("api/helmet")]
public class HelmetController(
    IHelmetClientAppService clientService,
    IHelmetClientSettingAppService clientSettingService,
    IHelmetAreaAppService areaService,
    IHelmetAlarmRecordAppService alarmRecordService) : ControllerBase
{
    /// <summary>
    /// A missing clientType binds as null, and the service then lists every client. A name such as
    /// Forklift binds to the matching enum value, as the tests' queries show.
    /// </summary>
    [HttpGet("helmet-client")]
    public Task<ListResultDto<HelmetClientDto>> GetClientsAsync(HelmetClientType? clientType) =>
        clientService.GetAllListAsync(clientType);

    [HttpGet("helmet-client-setting")]
    public Task<ListResultDto<HelmetClientSettingDto>> GetClientSettingsAsync() => clientSettingService.GetAllListAsync();

    [HttpGet("helmet-area")]
    public Task<ListResultDto<HelmetAreaDto>> GetAreasAsync() => areaService.GetAllListAsync();

    /// <summary>
    /// The window is passed on as given, and the tests expect both ends to be included. Without a
    /// clientId, the records of every client are listed.
    /// </summary>
    [HttpGet("helmet-alarm-record")]
    public Task<ListResultDto<HelmetAlarmRecordDto>> GetAlarmRecordsAsync(DateTime startTime, DateTime endTime, Guid? clientId) =>
        alarmRecordService.GetListAsync(startTime, endTime, clientId);
}
