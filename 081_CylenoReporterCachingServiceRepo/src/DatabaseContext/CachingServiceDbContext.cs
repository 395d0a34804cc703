/*
 * Maps a PostgreSQL reporting cache for Entity Framework Core, and runs a few raw function calls
 * against it. OnModelCreating sets up the model: collector settings, report item tables with
 * composite keys and lookup indexes, a five-level event log chain with cascading deletes, and
 * keyless types for function results. A context can also name per-context tables in the tmp
 * schema. SetDynamicContextUid must run before GetTableFullName, because the name includes that
 * GUID. DeleteBillingDataByRetention calls a database function over and over and sums the counts
 * it returns.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Npgsql;
using NpgsqlTypes;
using Cyleno.Reporter.CachingService.Repository.Entity;
using Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings;
using Cyleno.Reporter.CachingService.Repository.Entity.EventLog;
using Cyleno.Reporter.CachingService.Repository.Entity.Reports;
using Cyleno.Reporter.CachingService.Repository.Extensions;
using Cyleno.Reporter.CachingService.Repository.Interfaces;

namespace Cyleno.Reporter.CachingService.Repository.DatabaseContext;

internal class CachingServiceDbContext : DbContext
{
    public CachingServiceDbContext(DbContextOptions<CachingServiceDbContext> options) : base(options)
    { }

    /// <summary>
    /// Stays Guid.Empty until SetDynamicContextUid is called; GetTableFullName rejects that empty
    /// value.
    /// </summary>
    public Guid DynamicContextUid { get; private set; }

    /// <summary>
    /// Returns the same instance, so the call can be chained straight after the context is
    /// obtained.
    /// </summary>
    public CachingServiceDbContext SetDynamicContextUid(Guid dynamicContextUid)
    {
        DynamicContextUid = dynamicContextUid;
        return this;
    }

    /// <summary>
    /// Builds "schema.TypeName_uid" with the GUID in "N" format (32 hex digits, no hyphens). For
    /// example, type ReportRow gives "tmp.ReportRow_" followed by those 32 digits. Each context
    /// GUID therefore gets its own table name per type.
    /// </summary>
    public string GetTableFullName<T>() where T : IDynamicDataSet
    {
        if (DynamicContextUid == Guid.Empty)
        {
            throw new InvalidOperationException("'DynamicContextUid' is not set");
        }
        return $"{DynamicTableSchema}.{typeof(T).Name}_{DynamicContextUid:N}";
    }

    #region Collector Settings

    public DbSet<InfrastructureCollectorSettings> InfrastructureCollectorSettings { get; set; }
    public DbSet<BackupServerState> BackupServerState { get; set; }

    #endregion

    #region Functions

    /// <summary>
    /// FromExpression turns this into a query root. EF translates it into a call of the SQL
    /// function mapped to this method in OnModelCreating, so the self-reference is never run as C#.
    /// </summary>
    public IQueryable<FunctionInputParameter> GetFunctionInputParameters(string functionName) =>
        FromExpression(() => GetFunctionInputParameters(functionName));


    /// <summary>
    /// Deletes billing data older than the given date in repeated calls. Returns the total count
    /// that the calls report.
    /// </summary>
    public async Task<int> DeleteBillingDataByRetention(DateTime date)
    {
        var total = 0;

        // Forces Kind to Unspecified, so the value binds as a plain timestamp whatever Kind the
        // caller passed.
        var dateParam = new NpgsqlParameter("_date", NpgsqlDbType.Timestamp) { Value = DateTime.SpecifyKind(date, DateTimeKind.Unspecified) };
        // Sends SQL NULL as the batch size, so the batch size is whatever the database function
        // does with NULL.
        var batchSize = new NpgsqlParameter("_batch_size", NpgsqlDbType.Integer) { Value = DBNull.Value };

        int i;

        // Stops once a call returns 0 or less. For example, returns of 1000, 1000, 250 and 0 make
        // four calls and a total of 2250.
        do
        {
            // The {0} and {1} placeholders bind the two NpgsqlParameter objects. The same objects
            // are reused on every pass, and IntegerResult is keyless, so the single "value" column
            // is read without tracking.
            i = await Set<IntegerResult>()
                .FromSqlRaw("SELECT reporting_cache.rsrp_delete_billing_data_by_retention({0}, {1}) as value", dateParam, batchSize)
                .AsNoTracking()
                .Select(x => x.Value)
                .FirstAsync();

            total += i;
        } while (i > 0);

        return total;
    }
    #endregion

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        // Base conventions run first, then the extension's Configure applies its conventions on
        // top.
        base.ConfigureConventions(configurationBuilder);

        configurationBuilder.Configure();
    }


    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Entities with no explicit schema go into reporting_cache. The ltree extension is
        // declared so migrations create it.
        modelBuilder
            .HasPostgresExtension("ltree")
            .HasDefaultSchema("reporting_cache");

        #region Tracking Items

        modelBuilder.Entity<BusinessViewItem>(e =>
        {
            // Rows are unique only across all four columns, so one object can appear once per
            // group title, category and reporter.
            e.HasKey(x => new { x.ReporterObjectId, x.GroupTitle, x.CategoryId, x.ReporterUid });
        });

        modelBuilder.Entity<ViTreeItem>(e =>
        {
            e.HasKey(x => new { x.ReporterObjectId, x.ObjectPath });
        });

        #endregion

        #region Collector Settings

        modelBuilder.Entity<InfrastructureCollectorSettings>(e =>
        {
            e.HasKey(x => new { x.ReporterUid, x.InfrastructureType });

            // The enum is stored as its integer value, so renaming members keeps existing rows
            // readable, but renumbering them does not.
            e.Property(x => x.InfrastructureType)
                .HasConversion<int>();
        });
        modelBuilder.Entity<RepositoryMultiplierItem>(e => 
            e.HasKey(x => new { x.ReporterUid, x.ObjectId }));
        modelBuilder.Entity<BackupServerState>(e =>
        {
            e.HasKey(x => new { x.ReporterUid, x.ReportId, x.ServerID });
            e.Property(x => x.State)
                .HasConversion<int>();
        });

        #endregion

        #region Reports

        modelBuilder.Entity<WorkloadProtectionHistoryItem>(e =>
        {
            // Like the other report items, the key includes ReporterUid, so identical source rows
            // from different reporters can be stored side by side.
            e.HasKey(x => new { x.session_task_uid, x.vm_uid, x.ReporterUid });
            e.HasIndex(x => x.platform);
            e.HasIndex(x => x.job_name);
            e.HasIndex(x => x.job_type);
            // Pairs the backup server with DeleteTime so lookups by server and deletion time can
            // use one index. The audit, change tracking, job history and billing items follow the
            // same pattern.
            e.HasIndex(x => new { x.bs_name, x.DeleteTime });
            e.HasIndex(x => x.proxy);
            e.HasIndex(x => x.target_name);
            e.HasIndex(x => x.backup_status);
            e.HasIndex(x => x.start_time);
            e.HasIndex(x => x.end_time);
        });
        modelBuilder.Entity<WorkloadProtectionHistoryCollectorSettings>(e => 
        {
            e.HasKey(x => x.ReporterUid);

            e.Property(x => x.CollectingState)
                .HasConversion<int>();

            e.Property(x => x.CollectorMode)
                .HasConversion<int>();
        });

        modelBuilder.Entity<BackupInfrastructureAuditItem>(e =>
        {
            // The EventId name exists only inside the anonymous type; the key still uses the
            // event_id property.
            e.HasKey(x => new { EventId = x.event_id, x.ReporterUid });
            e.HasIndex(x => x.object_name);
            e.HasIndex(x => x.type_name);
            e.HasIndex(x => new { x.backup_server, x.DeleteTime });
            e.HasIndex(x => x.event_initiator);
            e.HasIndex(x => x.event_time);
        });

        modelBuilder.Entity<BackupInfrastructureAuditCollectorSettings>(e =>
        {
            e.HasKey(x => x.ReporterUid);

            e.Property(x => x.CollectingState)
                .HasConversion<int>();

            e.Property(x => x.CollectorMode)
                .HasConversion<int>();
        });

        modelBuilder.Entity<BackupObjectChangeTrackingItem>(e =>
        {
            e.HasKey(x => new { EventId = x.event_id, x.property_name, x.ReporterUid });
            e.HasIndex(x => new { x.bs_name, x.DeleteTime });
            e.HasIndex(x => x.object_type);
            e.HasIndex(x => x.object_name);
            e.HasIndex(x => x.mod_initiator);
            e.HasIndex(x => x.mod_time);
        });

        modelBuilder.Entity<BackupObjectChangeTrackingCollectorSettings>(e =>
        {
            e.HasKey(x => x.ReporterUid);

            e.Property(x => x.CollectingState)
                .HasConversion<int>();

            e.Property(x => x.CollectorMode)
                .HasConversion<int>();
        });

        modelBuilder.Entity<JobHistoryItem>(e => 
        {
            e.HasKey(x => new { x.job_session_uid, x.section_id, x.vm_uid, x.source_name, x.ReporterUid });
            e.HasIndex(x => x.job_uid);
            e.HasIndex(x => x.job_name);
            e.HasIndex(x => x.job_session_uid);
            e.HasIndex(x => x.job_start_time);
            e.HasIndex(x => x.job_status);
            e.HasIndex(x => x.platform);
            e.HasIndex(x => new { x.bs_name, x.DeleteTime });
        });
        modelBuilder.Entity<JobHistoryCollectorSettings>(e =>
        {
            e.HasKey(x => x.ReporterUid);

            e.Property(x => x.CollectingState)
                .HasConversion<int>();

            e.Property(x => x.CollectorMode)
                .HasConversion<int>();
        });

        modelBuilder.Entity<BackupBillingItem>(e =>
        {
            e.HasKey(x => new { x.row_id, x.section_id, x.ReporterUid });
            e.HasIndex(x => x.ReporterUid);
            e.HasIndex(x => x.Timestamp);
            e.HasIndex(x => new { x.backup_server_name, x.DeleteTime });
        });
        modelBuilder.Entity<BackupBillingCollectorSettings>(e =>
        {
            e.HasKey(x => x.ReporterUid);

            e.Property(x => x.CollectingState)
                .HasConversion<int>();

            e.Property(x => x.CollectorMode)
                .HasConversion<int>();
        });

        #endregion

        #region Event Log
        // The event log forms a chain: Task, TaskSession, Job, JobSession, Event. Deleting a
        // parent removes its children through the cascade settings below.
        modelBuilder.Entity<TaskEntity>(e =>
        {
            e.HasKey(k => k.TaskId);
            e.HasIndex(k => k.Status);
        });
        modelBuilder.Entity<TaskSessionEntity>(e =>
        {
            e.HasKey(k => k.TaskSessionId);
            // IsRequired(false) makes TaskId nullable, so a session may exist without a task. When
            // the task is present, deleting it cascades to the session.
            e.HasOne(ts => ts.Task)
                .WithMany(t => t.TaskSessions)
                .HasForeignKey(ts => ts.TaskId)
                .OnDelete(DeleteBehavior.Cascade)
                .HasPrincipalKey(t => t.TaskId)
                .IsRequired(false);

            e.HasIndex(k => k.Result);
        });
        modelBuilder.Entity<JobEntity>(e =>
        {
            e.HasKey(k => k.JobId);
            e.HasOne(j => j.TaskSession)
                .WithMany(ts => ts.Jobs)
                .HasForeignKey(j => j.TaskSessionId)
                .OnDelete(DeleteBehavior.Cascade)
                .HasPrincipalKey(ts => ts.TaskSessionId)
                .IsRequired(false);
            e.HasIndex(k => k.Status);
        });
        modelBuilder.Entity<JobSessionEntity>(e =>
        {
            e.HasKey(k => k.JobSessionId);
            e.HasOne(js => js.Job)
                .WithMany(j => j.JobSessions)
                .HasForeignKey(js => js.JobId)
                .OnDelete(DeleteBehavior.Cascade)
                .HasPrincipalKey(j => j.JobId)
                .IsRequired(false);
            e.HasIndex(k => k.Result);
        });
        modelBuilder.Entity<JobSessionEventEntity>(e =>
        {
            e.HasKey(k => k.EventId);
            e.HasOne(ev => ev.JobSession)
                .WithMany(js => js.Events)
                .HasForeignKey(ev => ev.JobSessionId)
                .OnDelete(DeleteBehavior.Cascade)
                .HasPrincipalKey(js => js.JobSessionId)
                .IsRequired(false);
        });
        #endregion

        #region Functions

        // Keyless, so rows from the function are read-only and are never tracked or saved.
        modelBuilder.Entity<FunctionInputParameter>()
            .HasNoKey();

        // Links the C# method to the SQL function by name. The default argument only supplies a
        // placeholder for the expression.
        modelBuilder.HasDbFunction(() =>
                GetFunctionInputParameters(default), model => model.HasName("rsrp_common_get_input_parameters"));

        // Keyless shape for the single "value" column that DeleteBillingDataByRetention reads.
        modelBuilder.Entity<IntegerResult>()
            .HasNoKey();

        #endregion

        modelBuilder.Entity<CollectorStatisticsEntity>(e =>
        {
            e.HasKey(k => k.Id);
            // Supports lookups of statistics by reporter and report together.
            e.HasIndex(k => new { k.ReporterUid, k.ReportUid });
        });
    }

    #region System

    /// <summary>
    /// Schema prefix that GetTableFullName puts in front of every per-context table name.
    /// </summary>
    private const string DynamicTableSchema = "tmp";

    #endregion
}
