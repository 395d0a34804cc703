using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.Models;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.DTO;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;
using Cyleno.Reporter.CachingService.Repository;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;
using Cyleno.Reporter.CachingService.Repository.DatabaseMigration;
using Cyleno.Reporter.CachingService.Repository.Entity.EventLog;
using Cyleno.Reporter.CachingService.Repository.Repositories;
using Cyleno.Reporter.CachingService.Repository.ResourceManagement;
using Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Npgsql;
using Xunit;
using DataSetModels = Cyleno.Reporter.CachingService.Common.Models.DataSet;
using JobHistoryEntity = Cyleno.Reporter.CachingService.Repository.Entity.Reports.JobHistoryItem;

namespace CachingService.Tests;

/// <summary>
/// Runs on a real PostgreSQL (CACHING_TEST_DB, by default the cachingtest database on 127.0.0.1:5432). The fixture
/// empties the database, then applies the migrations through DatabaseUpdater.
/// </summary>
public sealed class RepositoryDatabase : IAsyncLifetime
{
    /// <summary>
    /// CACHING_TEST_DB replaces the whole default connection string.
    /// </summary>
    public static readonly string ConnectionString = Environment.GetEnvironmentVariable("CACHING_TEST_DB")
        ?? "Host=127.0.0.1;Port=5432;Database=cachingtest;Username=cachingtest;Password=cachingtest";

    // The code decrypts the configured connection string with DPAPI (Windows-only); here it is stored plain.
    public sealed class PlainText : IEncryptionProvider
    {
        public string Encrypt(string data) => data;
        public string Decrypt(string encryptedData) => encryptedData;
    }

    public static DatabaseConfiguration Configuration => new() { ConnectionString = ConnectionString };

    public async Task InitializeAsync()
    {
        // Drops both schemas and the helper function, so the migrations run from an empty
        // database.
        await Sql("DROP SCHEMA IF EXISTS reporting_cache CASCADE; DROP SCHEMA IF EXISTS tmp CASCADE; DROP FUNCTION IF EXISTS public.drop_all_tmp_tables()");
        await UpdateDatabase();
    }

    public Task DisposeAsync() => Task.CompletedTask;

    // The services that AddCachingServiceDbContext registers past its licence check.
    public static Task UpdateDatabase()
    {
        var services = new ServiceCollection()
            .AddSingleton<ILoggerFactory>(NullLoggerFactory.Instance)
            .AddSingleton<IEncryptionProvider, PlainText>()
            .Configure<DatabaseConfiguration>(c => c.ConnectionString = ConnectionString)
            .AddTransient<IDatabaseUpdater, DatabaseUpdater>()
            .BuildServiceProvider();
        return services.CreateScope().ServiceProvider.GetRequiredService<IDatabaseUpdater>().UpdateDatabase();
    }

    internal static CachingServiceDbContext Context() =>
        new(MigrationDbContextFactory.CreateDbContextOptionsBuilder(Configuration, new PlainText()).Options);

    public static async Task<List<string>> Sql(string sql)
    {
        await using var connection = new NpgsqlConnection(ConnectionString);
        await connection.OpenAsync();
        await using var command = new NpgsqlCommand(sql, connection);
        await using var reader = await command.ExecuteReaderAsync();
        var rows = new List<string>();
        while (await reader.ReadAsync())
        {
            // Keeps only the first column of each row, as text. A statement returning no rows
            // gives an empty list.
            rows.Add(reader.GetValue(0).ToString());
        }
        return rows;
    }
}

public class RepositoryTests : IClassFixture<RepositoryDatabase>
{
    /// <summary>
    /// Adapts an array to the IAsyncEnumerable the bulk save takes. Items are yielded
    /// synchronously, and the trailing await only completes the async form.
    /// </summary>
    private static async IAsyncEnumerable<T> Items<T>(params T[] items)
    {
        foreach (var item in items)
        {
            yield return item;
        }
        await Task.CompletedTask;
    }

    [Fact]
    public async Task Migrations_CreateTheCacheSchema_AndEachUpdateEmptiesTheTmpSchema()
    {
        var tables = await RepositoryDatabase.Sql("SELECT table_name FROM information_schema.tables WHERE table_schema = 'reporting_cache'");
        // Superset: these tables must exist, and others may too.
        Assert.Superset(new HashSet<string> { "__EFMigrationsHistory", "backup_billing", "job_history", "workload_protection_history",
            "infrastructure_collector_settings", "vi_tree", "task", "task_session", "job", "job_session", "job_session_event" }, tables.ToHashSet());
        // Exactly one migration is recorded.
        Assert.Equal(new[] { "20250805114219_Initial" }, await RepositoryDatabase.Sql("SELECT \"MigrationId\" FROM reporting_cache.\"__EFMigrationsHistory\""));
        Assert.Equal(new[] { "ltree" }, await RepositoryDatabase.Sql("SELECT extname FROM pg_extension WHERE extname = 'ltree'"));

        // Nothing is pending now: the update only readies the tmp schema and drops the tables left in it.
        await RepositoryDatabase.Sql("CREATE TABLE tmp.tbl_left_over (id int); SELECT 1");
        // Running the update a second time, with no migration pending, must still empty tmp.
        await RepositoryDatabase.UpdateDatabase();
        Assert.Empty(await RepositoryDatabase.Sql("SELECT tablename FROM pg_tables WHERE schemaname = 'tmp'"));
    }

    [Fact]
    public async Task DataSetRepository_MergesItemsByKey_AndMarksItemsOfServersNoLongerReportedAsDeleted()
    {
        var reporterUid = Guid.NewGuid();
        var kept = new DataSetModels.JobHistoryItem { job_session_uid = Guid.NewGuid(), section_id = 1, vm_uid = Guid.NewGuid(), source_name = "vm-a", bs_name = "bs1", job_name = "Nightly" };
        // This item has no vm_uid or source_name, so the mapper fills empty values for them.
        var gone = new DataSetModels.JobHistoryItem { job_session_uid = Guid.NewGuid(), section_id = 1, bs_name = "bs2", job_name = "Weekly" };

        await using (var context = RepositoryDatabase.Context())
        {
            IDataSetRepository repository = new DataSetRepository(reporterUid, new DataSetMapper(), context, NullLogger.Instance);
            // batchSize 1 puts each item in its own batch.
            await repository.SaveDatasetItemsBulkAsync(Items(kept, gone), batchSize: 1, CancellationToken.None);
            kept.job_name = "Nightly 2";
            // Same key as the first save, so the row is updated in place and no second row
            // appears.
            await repository.SaveDatasetItemsBulkAsync(Items(kept), batchSize: 10, CancellationToken.None);
            // Only bs1 is reported, so rows of bs2 get a DeleteTime.
            await repository.ActualizeVbrEntriesAsync<DataSetModels.JobHistoryItem>(new[] { new BackupServer { Name = "bs1" } }, CancellationToken.None);
        }

        await using (var context = RepositoryDatabase.Context())
        {
            // Job history rows do not derive from DataSetItemBase, so the generic save leaves their reporter uid unset.
            var rows = await context.Set<JobHistoryEntity>().Where(x => x.job_session_uid == kept.job_session_uid || x.job_session_uid == gone.job_session_uid)
                .OrderBy(x => x.bs_name).ToListAsync();
            // Ordered by bs_name: bs1 ("kept") first, bs2 ("gone") second.
            Assert.Equal(new[] { "Nightly 2", "Weekly" }, rows.Select(x => x.job_name));
            Assert.Null(rows[0].DeleteTime);
            Assert.NotNull(rows[1].DeleteTime);
            // The mapper stores a missing source name and VM id as empty values, since both are part of the key.
            Assert.Equal((string.Empty, Guid.Empty), (rows[1].source_name, rows[1].vm_uid));
        }
    }

    [Fact]
    public async Task EventLogRepository_StoresTheSessionTree_ReadsItBack_AndCancelsWhatIsUnfinished()
    {
        var (taskId, taskSessionId, jobId, jobSessionId) = (Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
        var now = DateTime.UtcNow;
        // Parent first: task, task session, job, job session, then the event. Each entry refers to
        // an id written before it.
        ILogState[] states =
        {
            new TaskState { TaskId = taskId, Name = "Collect " + taskId, Description = "report data", Type = TaskType.ReportDataCollection, CreationTime = now, Status = ExecutionStatus.Running },
            new TaskSessionState { TaskSessionId = taskSessionId, TaskId = taskId, StartTime = now },
            new JobState { JobId = jobId, TaskSessionId = taskSessionId, JobName = "Job history", CreationTime = now, Status = ExecutionStatus.Running },
            new JobSessionState { JobSessionId = jobSessionId, JobId = jobId, StartTime = now },
            new JobSessionEvent { EventId = Guid.NewGuid(), JobSessionId = jobSessionId, Order = 1, Details = "started", LogTime = now }
        };

        // The saver is disposed before the context, in reverse order of the using statements.
        await using (var context = RepositoryDatabase.Context())
        await using (var saver = new DelayedLogSaver(context, Options.Create(new ResourceManagementConfiguration()), NullLogger<DelayedLogSaver>.Instance))
        {
            IEventLogRepository repository = new EventLogRepository(context, saver, NullLogger<EventLogRepository>.Instance);
            foreach (var state in states)
            {
                await repository.WriteLogStateAsync(state, CancellationToken.None);
            }

            var sessions = await repository.GetTaskSessionsAsync(new SortAndFindQuery(), CancellationToken.None);
            Assert.Contains(sessions.Items, s => s.TaskSessionId == taskSessionId && s.TaskName == "Collect " + taskId && s.Status == SessionStatusDTO.Running);

            // Appends an event with the given reason to the unfinished job session and marks task
            // and session as canceled.
            await repository.CancelUnfinishedJobs("service restarted", CancellationToken.None);
            var events = await repository.GetJobSessionDetailsAsync(taskSessionId, jobSessionId, new SortAndFindQuery(), CancellationToken.None);
            Assert.Equal(new[] { "started", "service restarted" }, events.Items.OrderBy(e => e.Order).Select(e => e.Details));
        }

        await using (var context = RepositoryDatabase.Context())
        {
            var task = await context.Set<TaskEntity>().SingleAsync(t => t.TaskId == taskId);
            Assert.Equal((EExecutionStatus.Finished, EExecutionResult.Canceled), (task.Status, task.Result));
            Assert.Equal(EExecutionResult.Canceled, (await context.Set<JobSessionEntity>().SingleAsync(s => s.JobSessionId == jobSessionId)).Result);
        }
    }

    [Fact]
    public async Task DynamicTables_AreCreatedFilledReadAndDropped()
    {
        // The "N" format gives 32 hex digits with no dashes, so every run gets a new, valid table
        // name.
        var tableName = $"tbl_{Guid.NewGuid():N}";
        var manager = new ExternalTableManager(RepositoryDatabase.ConnectionString, TimeSpan.FromSeconds(30), NullLogger.Instance);
        await manager.CreateTableAsync(typeof(BackupJobHistoricalInformation), tableName, CancellationToken.None);

        var options = new DbContextOptionsBuilder<ReporterDynamicDbContext>().UseNpgsql(RepositoryDatabase.ConnectionString).Options;
        await using (var context = new ReporterDynamicDbContext(options))
        {
            await context.WriteAsync(new object[]
            {
                new BackupJobHistoricalInformation { job_name = "a", job_start_time = new DateTime(2025, 1, 2, 3, 4, 5) },
                new BackupJobHistoricalInformation { job_name = "b", section_id = 7 }
            }, typeof(BackupJobHistoricalInformation), tableName);

            var rows = context.QueryTable(typeof(BackupJobHistoricalInformation), tableName).Cast<BackupJobHistoricalInformation>().OrderBy(x => x.job_name).ToList();
            Assert.Equal(new[] { "a", "b" }, rows.Select(x => x.job_name));
            Assert.Equal((new DateTime(2025, 1, 2, 3, 4, 5), 7), (rows[0].job_start_time!.Value, rows[1].section_id!.Value));
        }

        // The table must be gone from the tmp schema afterwards.
        await manager.ReleaseTable(Guid.NewGuid(), tableName, CancellationToken.None);
        Assert.Empty(await RepositoryDatabase.Sql($"SELECT tablename FROM pg_tables WHERE schemaname = 'tmp' AND tablename = '{tableName}'"));
    }

    [Fact]
    public void RegisteringTheDbContext_FailsOnTheLicenceCheck_WhileOnlyThePlaceholderKeyIsThere()
    {
        // Assert.Throws requires exactly Exception, not a derived type.
        var error = Assert.Throws<Exception>(() =>
            new ServiceCollection().AddCachingServiceDbContext(new ConfigurationBuilder().Build()));
        Assert.Contains("LICENSE_OWNER_PLACEHOLDER", error.Message);
        Assert.Contains("invalid", error.Message);
        // The Z.EntityFramework licence manager also reports the Npgsql licence as invalid.
        Assert.False(Z.EntityFramework.Extensions.LicenseManager.ValidateLicense(out _, Z.BulkOperations.ProviderType.Npgsql));
    }
}
