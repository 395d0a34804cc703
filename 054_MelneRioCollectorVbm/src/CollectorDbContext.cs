using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Serilog;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Util;
using SelvoVio;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm;

/// <summary>
/// The collector's store: hosts, users, tasks, their collections and records, organizations,
/// queued events and restore points. It uses SQL Server with the configured connection string and,
/// without one, an in-memory store (as the collector template does).
/// </summary>
public sealed class CollectorDbContext : DbContext
{
    internal const string Schema = "monitor";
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

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        if (optionsBuilder.IsConfigured)
            return;

        optionsBuilder.UseLoggerFactory(MsLogger);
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

        optionsBuilder.UseSqlServer(Config.DbConnectionString, s =>
        {
            s.MigrationsHistoryTable("CollectorVbmMigrations", Schema);
            if (MonitorServiceSettings.DatabaseCommandTimeout.Count > 0)
                s.CommandTimeout(MonitorServiceSettings.DatabaseCommandTimeout.Count);
            s.EnableRetryOnFailure(MonitorServiceSettings.CollectorVbmDbRetryCount);
        });
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.HasDefaultSchema(Schema);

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
