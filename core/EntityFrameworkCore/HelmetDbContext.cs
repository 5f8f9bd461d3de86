using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.Helmet.EntityFrameworkCore;

/// <summary>
/// The module's storage on SQLite; HelmetHttpApiModule creates the schema from this model at start.
/// </summary>
public class HelmetDbContext(DbContextOptions<HelmetDbContext> options) : DbContext(options)
{
    public DbSet<HelmetClient> HelmetClients => Set<HelmetClient>();

    public DbSet<HelmetClientSetting> HelmetClientSettings => Set<HelmetClientSetting>();

    public DbSet<HelmetArea> HelmetAreas => Set<HelmetArea>();

    public DbSet<HelmetAlarmRecord> HelmetAlarmRecords => Set<HelmetAlarmRecord>();
}
