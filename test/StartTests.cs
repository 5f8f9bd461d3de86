/*
 * Requests the Home page with ClientType=Forklift through the shared fixture's client, then checks
 * the returned markup for both menu sections and for the client type carried into links and a
 * hidden form field.
 */
namespace Zalvotia.Ics.Helmet.Tests;

public class StartTests(HelmetFactory factory) : IClassFixture<HelmetFactory>
{
    [Fact]
    public async Task Home_renders_in_the_layout_with_both_menu_sections_and_keeps_the_client_type()
    {
        var response = await factory.CreateClient().GetAsync("/Home?ClientType=Forklift");
        var html = await response.Content.ReadAsStringAsync();

        Assert.Equal(200, (int)response.StatusCode);
        Assert.Contains("<strong>Helmet</strong>", html);
        Assert.Contains("<strong>Forklift</strong>", html);
        Assert.Contains("href=\"/Clients/HelmetClient?ClientType=Helmet\"", html);
        Assert.Contains("href=\"/Forklift/Clients/HelmetClient?ClientType=Forklift\"", html);
        Assert.Contains("href=\"/Clients/HelmetClientSetting?ClientType=Forklift\"", html);
        // The pattern allows other attributes between type and name, but name must come directly
        // before value.
        Assert.Matches("<input type=\"hidden\"[^>]*name=\"ClientType\" value=\"Forklift\"", html);
    }
}
