/*
 * Drives the client and setting profile dialogs over HTTP and checks what the api lists return,
 * along with the message center group list. The class shares one fixture, so each test picks out
 * its own rows by a unique code or name.
 */
using static Zalvotia.Ics.Helmet.Tests.HelmetFactory;

namespace Zalvotia.Ics.Helmet.Tests;

public class ClientScreenTests(HelmetFactory factory) : IClassFixture<HelmetFactory>
{
    private readonly HttpClient _client = factory.CreateClient();

    [Theory]
    [InlineData("/Clients/HelmetClient", "Helmet", "Forklift")]
    [InlineData("/Clients/HelmetClient", "Forklift", "Helmet")]
    [InlineData("/Forklift/Clients/HelmetClient", "Forklift", "Helmet")]
    public async Task A_client_saved_in_the_dialog_is_listed_for_its_type_only_and_edited_by_id(string pages, string type, string otherType)
    {
        // Each case gets its own code, such as Helmet/Clients/HelmetClient. That way Assert.Single
        // still finds exactly one row after earlier cases have stored clients of the same type.
        var code = $"{type}{pages}";
        Assert.Equal(204, (int)(await PostDialogAsync(_client, $"{pages}/CreateModal?ClientType={type}",
            new() { ["ViewModel.Code"] = code })).StatusCode);

        var created = Assert.Single(await ItemsAsync(_client, $"/api/helmet/helmet-client?clientType={type}"), c => (string)c["code"] == code);
        Assert.DoesNotContain(await ItemsAsync(_client, $"/api/helmet/helmet-client?clientType={otherType}"), c => (string)c["code"] == code);
        // No setting was posted, so SettingId stays null.
        Assert.Null(created["settingId"]);

        var settingId = Guid.NewGuid().ToString();
        // The edit posts a fresh random SettingId, which need not name a stored profile for the
        // check below.
        await PostDialogAsync(_client, $"{pages}/EditModal?Id={created["id"]}",
            new() { ["ViewModel.Code"] = code, ["ViewModel.Name"] = "edited", ["ViewModel.SettingId"] = settingId });

        var edited = Assert.Single(await ItemsAsync(_client, $"/api/helmet/helmet-client?clientType={type}"), c => (string)c["code"] == code);
        Assert.Equal(("edited", settingId), ((string)edited["name"], (string)edited["settingId"]));
    }

    [Fact]
    public async Task A_setting_profile_is_saved_with_its_message_group_shown_again_on_edit()
    {
        const string group = "3f1c2b7e-0000-4000-8000-000000000003";
        await PostDialogAsync(_client, "/Clients/HelmetClientSetting/CreateModal",
            new() { ["ViewModel.Name"] = "Night", ["ViewModel.Interval"] = "30", ["ViewModel.MessageGroupId"] = group });
        var id = (await ItemsAsync(_client, "/api/helmet/helmet-client-setting")).Single(s => (string)s["name"] == "Night")["id"];

        // The edit dialog offers the stored message group as an option, and the client create
        // dialog lists the profile by name.
        Assert.Contains($"<option value=\"{group}\">", await _client.GetStringAsync($"/Clients/HelmetClientSetting/EditModal?Id={id}"));
        Assert.Contains(">Night<", await _client.GetStringAsync("/Clients/HelmetClient/CreateModal?ClientType=Helmet"));

        await PostDialogAsync(_client, $"/Clients/HelmetClientSetting/EditModal?Id={id}",
            new() { ["ViewModel.Name"] = "Night", ["ViewModel.Interval"] = "45", ["ViewModel.MessageGroupId"] = group });
        Assert.Equal(45, (int)(await ItemsAsync(_client, "/api/helmet/helmet-client-setting")).Single(s => (string)s["name"] == "Night")["interval"]);
    }

    [Fact]
    public async Task Message_center_groups_are_filtered_by_name_and_cut_to_the_page_size()
    {
        // The uppercase filter still finds exactly one group, so the match ignores case.
        // maxResultCount then cuts the list to two groups.
        Assert.Equal(["Night shift"], (await ItemsAsync(_client, "/api/ics/message-center/message-center-group?filter=NIGHT")).Select(g => (string)g["name"]));
        Assert.Equal(2, (await ItemsAsync(_client, "/api/ics/message-center/message-center-group?maxResultCount=2")).Count);
    }
}
