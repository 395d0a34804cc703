using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Serilog;
using MelneRio.Collector.EF;
using MelneRio.Collector.EF.ContextConfiguration;
using MelneRio.Collector.EF.Interceptors;
using MelneRio.Collector.Extensions;
using MelneRio.Collector.Logging;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Util;
using SelvoVio;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm;

/// <summary>
/// The collector's store on 048's collector storage: hosts, users, tasks, their collections and records,
/// organizations, queued events and restore points. The database product is the one 048's CollectorDbConfiguration
/// names (SQL Server, or SQLite for a database file, where the schema is folded into the table names and one
/// context writes at a time); without a connection string, an in-memory store (as the collector template does).
/// </summary>
public sealed class CollectorDbContext : BaseCollectorContext
{
    /// <summary>
    /// The tables' schema, as the offline restore point retention names it ([collector.vbm].[RestorePoints]).
    /// </summary>
    internal const string Schema = "collector.vbm";
    private const string InMemoryName = "Collector.Vbm";

    /// <summary>
    /// Shared by every context; each new context points it at its own logger.
    /// </summary>
    private static EfLoggerFactory MsLogger { get; } = new();

    private CollectorConfig Config { get; }
    private ILogger Log { get; }

    public DbSet<DbHost> Hosts { get; set; }
    public DbSet<DbUser> Users { get; set; }
    public DbSet<DbTask> Tasks { get; set; }
    public DbSet<DbCollection> Collections { get; set; }
    public DbSet<DbRecord> Records { get; set; }
    public DbSet<DbOrganization> Organizations { get; set; }
    public DbSet<DbEvent> Events { get; set; }
    public DbSet<DbRestorePoint> RestorePoints { get; set; }

    public CollectorDbContext(CollectorConfig config, ILogger log)
    {
        Config = config;
        Log = log.ForSourceContext("DbContext");
        MsLogger.SetCurrentLogger(Log);
    }

    internal bool IsInMemory => string.IsNullOrWhiteSpace(Config.DbConnectionString);

    private bool IsSqlite => !IsInMemory && CollectorDbConfiguration.ProviderType == DbProviderType.SQLite;

    /// <summary>
    /// Forgets what the context has loaded or tracks, so the next query reads the rows as the database holds them
    /// (after raw SQL has changed them).
    /// </summary>
    internal void ResetStateMemoized() => ChangeTracker.Clear();

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        if (optionsBuilder.IsConfigured)
            return;

        optionsBuilder.UseLoggerFactory(MsLogger).ReplaceService<IModelCacheKeyFactory, ModelCacheKeyFactory>();
        if (CommonSettings.DetailedLogging)
        {
            optionsBuilder.EnableSensitiveDataLogging();
            optionsBuilder.EnableDetailedErrors();
        }

        if (IsInMemory)
        {
            optionsBuilder.UseInMemoryDatabase(InMemoryName)
                .ConfigureWarnings(w => w.Ignore(InMemoryEventId.TransactionIgnoredWarning));
            return;
        }

        if (IsSqlite)
        {
            // As 048's SQLite configuration: a single writer at a time, the busy timeout on every connection.
            SingleWriterSemaphore.Enable();
            optionsBuilder.UseSqlite(Config.DbConnectionString)
                .AddInterceptors(new PragmaEfInterceptor(CollectorLog.Instance.Logger), new TransactionEfInterceptor());
            return;
        }

        optionsBuilder.UseSqlServer(Config.DbConnectionString, s =>
        {
            s.MigrationsHistoryTable("CollectorVbmMigrations", Schema);
            if (MonitorServiceSettings.DatabaseCommandTimeout.Count > 0)
                s.CommandTimeout(MonitorServiceSettings.DatabaseCommandTimeout.Count);
            s.EnableRetryOnFailure(MonitorServiceSettings.CollectorVbmDbRetryCount);
        });
    }

    /// <summary>
    /// The model depends on the database product (table names, date conversions): one cached model per product.
    /// </summary>
    private sealed class ModelCacheKeyFactory : IModelCacheKeyFactory
    {
        public object Create(DbContext context, bool designTime)
        {
            var db = (CollectorDbContext)context;
            return (db.IsInMemory ? (DbProviderType?)null : CollectorDbConfiguration.ProviderType, designTime);
        }
    }

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        // SQLite compares and orders dates only as numbers: the stored form keeps the instant's order.
        if (IsSqlite)
        {
            configurationBuilder.Properties<DateTimeOffset>().HaveConversion<DateTimeOffsetToBinaryConverter>();
            configurationBuilder.Properties<DateTimeOffset?>().HaveConversion<DateTimeOffsetToBinaryConverter>();
        }
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.HasDefaultSanitizedSchema(Schema);
        this.SanitizeTables(modelBuilder);

        modelBuilder.Entity<DbUser>(e => e.HasIndex(m => m.Name));

        modelBuilder.Entity<DbTask>(e =>
        {
            // Deleting a host or user removes its tasks, their collections and records.
            e.HasOne(m => m.Host).WithMany(m => m.Tasks).HasForeignKey(m => m.HostId).OnDelete(DeleteBehavior.Cascade);
            e.HasOne(m => m.User).WithMany(m => m.Tasks).HasForeignKey(m => m.UserId).OnDelete(DeleteBehavior.Cascade);
        });

        modelBuilder.Entity<DbCollection>(e =>
        {
            e.HasOne(m => m.Task).WithMany(m => m.Collections).HasForeignKey(m => m.TaskId).OnDelete(DeleteBehavior.Cascade);
            e.HasIndex(m => new { m.TaskId, m.CollectionClass });
        });

        modelBuilder.Entity<DbRecord>(e =>
        {
            e.HasKey(m => new { m.CollectionId, m.KeyUid });
            e.HasOne(m => m.Collection).WithMany(m => m.Records).HasForeignKey(m => m.CollectionId).OnDelete(DeleteBehavior.Cascade);
            e.Property(m => m.Record).HasConversion(RecordDbConverter.Instance);
            e.HasIndex(m => new { m.CollectionId, m.ParentKeyUid });
            e.HasIndex(m => new { m.CollectionId, m.LastSeen });
        });

        modelBuilder.Entity<DbOrganization>(e => e.HasIndex(m => new { m.HostId, m.OrganizationId }).IsUnique());

        modelBuilder.Entity<DbEvent>(e => e.HasIndex(m => new { m.HostId, m.ObjectType, m.ObjectKeyUid }));

        modelBuilder.Entity<DbRestorePoint>(e =>
        {
            e.Property(m => m.Record).HasConversion(RecordDbConverter.Instance);
            e.HasIndex(m => new { m.CollectionId, m.RestorePointId }).IsUnique();
        });
    }
}
