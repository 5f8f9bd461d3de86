/*
 * Builds and initializes the ABP application from HelmetHostModule, then serves static files,
 * pages and controllers, and sends the site root to Home.
 */
using Zalvotia.Ics.Helmet.Host;

var builder = WebApplication.CreateBuilder(args);
var application = await builder.Services.AddApplicationAsync<HelmetHostModule>();
var app = builder.Build();
await application.InitializeAsync(app.Services);

app.UseStaticFiles();
app.UseRouting();
app.UseAuthentication();
app.UseAuthorization();
app.MapRazorPages();
app.MapControllers();
app.MapGet("/", () => Results.Redirect("/Home"));
app.Run();

public partial class Program;
