/*
 * Drives the area, alarm record, position and history replay pages over HTTP, posting their
 * dialogs and reading the stored rows back from the api/helmet lists. Every test in the class
 * shares one HelmetFactory fixture, so rows stored by one test stay visible to the others. The
 * single-row checks rely on no other test storing a matching row.
 */
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.Enums;
using static Zalvotia.Ics.Helmet.Tests.HelmetFactory;

namespace Zalvotia.Ics.Helmet.Tests;

public class AreaAlarmScreenTests(HelmetFactory factory) : IClassFixture<HelmetFactory>
{
    private readonly HttpClient _client = factory.CreateClient();

    /// <summary>
    /// Stores one helmet client and then one forklift client straight through the service. The
    /// tests that read client choices from a page use these two.
    /// </summary>
    private async Task AddClientsAsync()
    {
        var clients = factory.Service<IHelmetClientAppService>();
        await clients.CreateAsync(new CreateUpdateHelmetClientDto { Name = "Helmet one", ClientType = HelmetClientType.Helmet });
        await clients.CreateAsync(new CreateUpdateHelmetClientDto { Name = "Forklift one", ClientType = HelmetClientType.Forklift });
    }

    [Fact]
    public async Task A_drawn_area_is_stored_with_an_empty_order_as_zero_and_the_next_dialog_suggests_the_following_index()
    {
        // 204 means the dialog saved the area. Order is posted empty, and no Shape is posted.
        Assert.Equal(204, (int)(await PostDialogAsync(_client, "/Areas/HelmetArea/CreateModal",
            new() { ["ViewModel.Name"] = "Gate", ["ViewModel.Index"] = "4", ["ViewModel.ShapeData"] = "[[1,2],[3,4],[5,6]]", ["ViewModel.Order"] = "" })).StatusCode);

        var area = Assert.Single(await ItemsAsync(_client, "/api/helmet/helmet-area"));
        // The empty Order is stored as 0, and shape comes back as 1 even though none was posted.
        Assert.Equal(("[[1,2],[3,4],[5,6]]", 0, 1), ((string)area["shapeData"], (int)area["order"], (int)area["shape"]));
        // The next create dialog offers the stored Index 4 plus one, that is 5, in a hidden field.
        Assert.Contains("name=\"ViewModel.Index\" type=\"hidden\" value=\"5\"", await _client.GetStringAsync("/Areas/HelmetArea/CreateModal"));

        // The edit posts only a new name, and the check below expects the drawing and Index 4 to
        // be kept.
        await PostDialogAsync(_client, $"/Areas/HelmetArea/EditModal?Id={area["id"]}", new() { ["ViewModel.Name"] = "Main gate" });
        area = Assert.Single(await ItemsAsync(_client, "/api/helmet/helmet-area"));
        Assert.Equal(("Main gate", "[[1,2],[3,4],[5,6]]", 4), ((string)area["name"], (string)area["shapeData"], (int)area["index"]));
    }

    [Fact]
    public async Task An_area_without_a_name_or_a_drawing_is_refused_with_the_reason()
    {
        var noName = await PostDialogAsync(_client, "/Areas/HelmetArea/CreateModal", new() { ["ViewModel.ShapeData"] = "[[1,2]]" });
        var noDrawing = await PostDialogAsync(_client, "/Areas/HelmetArea/CreateModal", new() { ["ViewModel.Name"] = "Yard" });

        // A refused dialog answers 400 with the validation message as its body, naming the field
        // by its display text.
        Assert.Equal((400, "The Area name field is required."), ((int)noName.StatusCode, await noName.Content.ReadAsStringAsync()));
        Assert.Equal((400, "The Drawn area field is required."), ((int)noDrawing.StatusCode, await noDrawing.Content.ReadAsStringAsync()));
    }

    [Fact]
    public async Task Alarm_page_filters_default_to_the_last_seven_days_and_list_devices_of_every_type()
    {
        await AddClientsAsync();
        var page = await _client.GetStringAsync("/Alarms/HelmetAlarmRecord");

        // The start filter is midnight seven days before today, and the end is the last second of
        // today, both written with milliseconds.
        Assert.Contains($"name=\"FilterStartTime\" value=\"{DateTime.Today.AddDays(-7):yyyy-MM-dd}T00:00:00.000\"", page);
        Assert.Contains($"name=\"FilterEndTime\" value=\"{DateTime.Today:yyyy-MM-dd}T23:59:59.000\"", page);
        // The select starts with an empty option, then lists helmet and forklift clients together,
        // in the order AddClientsAsync stored them.
        Assert.Matches("<select id=\"ClientId\" name=\"ClientId\"><option value=\"\"></option>\\s*<option [^>]*>Helmet one</option>\\s*<option [^>]*>Forklift one</option>", page);
    }

    [Fact]
    public async Task Alarm_dialogs_store_and_update_a_record_that_lists_in_its_window_only()
    {
        // Both dialogs get these same fields, so only DeviceNo changes between them. A fresh
        // ClientId keeps this record apart from any others the fixture holds.
        var fields = new Dictionary<string, string> { ["ViewModel.RecordTime"] = "2026-05-02T08:30", ["ViewModel.ClientId"] = Guid.NewGuid().ToString(), ["ViewModel.Lng"] = "120.5" };
        await PostDialogAsync(_client, "/Alarms/HelmetAlarmRecord/CreateModal", new(fields) { ["ViewModel.DeviceNo"] = "D1" });
        var window = $"/api/helmet/helmet-alarm-record?startTime=2026-05-01&endTime=2026-05-02T23:59:59&clientId={fields["ViewModel.ClientId"]}";

        var record = Assert.Single(await ItemsAsync(_client, window));
        // A week after the record, with no client filter, nothing is listed.
        Assert.Empty(await ItemsAsync(_client, "/api/helmet/helmet-alarm-record?startTime=2026-05-03&endTime=2026-05-09T23:59:59"));

        await PostDialogAsync(_client, $"/Alarms/HelmetAlarmRecord/EditModal?Id={record["id"]}", new(fields) { ["ViewModel.DeviceNo"] = "D2" });
        record = Assert.Single(await ItemsAsync(_client, window));
        Assert.Equal(("D2", 120.5), ((string)record["deviceNo"], (double)record["lng"]));
    }

    [Fact]
    public async Task Position_shows_the_coordinates_it_was_given()
    {
        var page = await _client.GetStringAsync("/Helmet/Alarms/HelmetAlarmRecord/Position?Lng=120.15&Lat=30.28");

        Assert.Contains("name=\"Lng\" value=\"120.15\"", page);
        Assert.Contains("name=\"Lat\" value=\"30.28\"", page);
    }

    [Fact]
    public async Task History_replay_sends_a_visitor_to_sign_in_then_lists_the_devices_of_its_type_only()
    {
        await AddClientsAsync();
        // This client does not follow redirects, so each Location header can be checked, and it
        // keeps its sign-in apart from _client.
        var client = factory.CreateClient(new() { AllowAutoRedirect = false });
        var anonymous = await client.GetAsync("/Helmet/Records/HistoryReplay?ClientType=Forklift");
        Assert.Contains("/Account/Login?ReturnUrl=", anonymous.Headers.Location!.ToString());

        // Posting only a user name to the login URL signs in and redirects back to the page named
        // in ReturnUrl.
        var signedIn = await PostDialogAsync(client, anonymous.Headers.Location.ToString(), new() { ["UserName"] = "alice" });
        Assert.Equal("/Helmet/Records/HistoryReplay?ClientType=Forklift", signedIn.Headers.Location!.ToString());

        var page = await client.GetStringAsync("/Helmet/Records/HistoryReplay?ClientType=Forklift");
        Assert.Contains(">Forklift one</option>", page);
        // The page lists only devices of the requested type and leaves the date empty.
        Assert.DoesNotContain("Helmet one", page);
        Assert.Contains("name=\"Date\" value=\"\"", page);
    }
}
