using System.Net.Http.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;

namespace Zalvotia.Ics.Helmet.Tests;

/// <summary>
/// The example host in-process, on a database of its own.
/// </summary>
public class HelmetFactory : WebApplicationFactory<Program>
{
    private readonly string _database = Path.Combine(Path.GetTempPath(), $"helmet-test-{Guid.NewGuid()}.db");

    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={_database}");

    /// <summary>
    /// A service of the host, as the pages get it.
    /// </summary>
    public T Service<T>() => Services.CreateScope().ServiceProvider.GetRequiredService<T>();

    /// <summary>
    /// Gets the dialog at url and posts its form there: its hidden inputs, with the antiforgery token, and the given fields.
    /// </summary>
    public static async Task<HttpResponseMessage> PostDialogAsync(HttpClient client, string url, Dictionary<string, string> fields)
    {
        foreach (Match input in Regex.Matches(await client.GetStringAsync(url), "<input ([^>]*type=\"hidden\"[^>]*)>"))
        {
            fields.TryAdd(Regex.Match(input.Value, "name=\"([^\"]+)\"").Groups[1].Value, Regex.Match(input.Value, "value=\"([^\"]*)\"").Groups[1].Value);
        }
        return await client.PostAsync(url, new FormUrlEncodedContent(fields));
    }

    public static async Task<JsonArray> ItemsAsync(HttpClient client, string url) =>
        (JsonArray)(await client.GetFromJsonAsync<JsonObject>(url))!["items"];

    public override async ValueTask DisposeAsync()
    {
        await base.DisposeAsync();
        SqliteConnection.ClearAllPools();
        File.Delete(_database);
    }
}
