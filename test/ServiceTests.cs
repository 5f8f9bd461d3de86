/*
 * Calls the app services directly and checks the same results through the JSON endpoints. The
 * tests cover listing and updating clients, the highest area index, and the alarm record time
 * window.
 */
using System.Net.Http.Json;
using Zalvotia.Ics.Helmet.Alarms;
using Zalvotia.Ics.Helmet.Alarms.Dtos;
using Zalvotia.Ics.Helmet.Areas;
using Zalvotia.Ics.Helmet.Areas.Dtos;
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.Enums;

namespace Zalvotia.Ics.Helmet.Tests;

public class ServiceTests(HelmetFactory factory) : IClassFixture<HelmetFactory>
{
    [Fact]
    public async Task Clients_list_by_type_or_all_and_an_update_changes_that_client_only()
    {
        var clients = factory.Service<IHelmetClientAppService>();
        var helmet = await clients.CreateAsync(new CreateUpdateHelmetClientDto { Code = "H1", ClientType = HelmetClientType.Helmet });
        var forklift = await clients.CreateAsync(new CreateUpdateHelmetClientDto { Code = "F1", ClientType = HelmetClientType.Forklift });

        // The update replaces the fields of that one row by id, and the forklift row keeps F1.
        await clients.UpdateAsync(helmet.Id, new CreateUpdateHelmetClientDto { Code = "H2", ClientType = HelmetClientType.Helmet });

        Assert.Equal(["H2"], (await clients.GetAllListAsync(HelmetClientType.Helmet)).Items.Select(c => c.Code));
        // Without a type, both clients are listed, with the updated helmet client first because it
        // was stored first.
        Assert.Equal(["H2", "F1"], (await clients.GetAllListAsync()).Items.Select(c => c.Code));
        Assert.Equal("F1", (await clients.GetAsync(forklift.Id)).Code);
        var endpoint = await factory.CreateClient().GetStringAsync("/api/helmet/helmet-client?clientType=Forklift");
        // The endpoint writes property names in camel case, so the field appears as "code".
        Assert.Contains("\"code\":\"F1\"", endpoint);
        Assert.DoesNotContain("H2", endpoint);
        // An unknown id reaches FindAsync, which throws KeyNotFoundException.
        await Assert.ThrowsAsync<KeyNotFoundException>(() => clients.GetAsync(Guid.NewGuid()));
    }

    [Fact]
    public async Task Max_index_is_zero_with_no_area_then_the_largest_stored()
    {
        // This test builds a fresh factory of its own, so no area stored by another test is
        // present.
        await using var empty = new HelmetFactory();
        var areas = empty.Service<IHelmetAreaAppService>();
        Assert.Equal(0, await areas.GetMaxIndexAsync());

        await areas.CreateAsync(new CreateUpdateHelmetAreaDto { Name = "A", Index = 4 });
        await areas.CreateAsync(new CreateUpdateHelmetAreaDto { Name = "B", Index = 2 });

        // With indexes 4 and 2 stored, the maximum is 4.
        Assert.Equal(4, await areas.GetMaxIndexAsync());
    }

    [Fact]
    public async Task Alarm_records_list_within_the_window_edges_included_and_by_client()
    {
        var records = factory.Service<IHelmetAlarmRecordAppService>();
        DateTime start = new(2026, 3, 1), end = new(2026, 3, 7, 23, 59, 59);
        Guid one = Guid.NewGuid(), other = Guid.NewGuid();
        // Four records: one second before the start, one at the start, one at the end and one a
        // second after it. Only the end record belongs to the other client.
        foreach (var (time, client, deviceNo) in new[] { (start.AddSeconds(-1), one, "before"), (start, one, "start"), (end, other, "end"), (end.AddSeconds(1), one, "after") })
        {
            await records.CreateAsync(new CreateUpdateHelmetAlarmRecordDto { RecordTime = time, ClientId = client, DeviceNo = deviceNo });
        }

        // Both edges fall inside the window, so only the start and end records are listed.
        Assert.Equal(["start", "end"], (await records.GetListAsync(start, end, null)).Items.Select(r => r.DeviceNo));
        // Of client one's records, only start lies inside the window.
        Assert.Equal(["start"], (await records.GetListAsync(start, end, one)).Items.Select(r => r.DeviceNo));
        var endpoint = await factory.CreateClient().GetFromJsonAsync<JsonItems>($"/api/helmet/helmet-alarm-record?startTime=2026-03-01&endTime=2026-03-07T23:59:59&clientId={other}");
        Assert.Equal(["end"], endpoint.Items.Select(r => r.DeviceNo));
    }

    /// <summary>
    /// Matches the items array of the endpoint's JSON, which GetFromJsonAsync reads with
    /// case-insensitive names.
    /// </summary>
    private record JsonItems(List<HelmetAlarmRecordDto> Items);
}
