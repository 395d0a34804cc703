/*
 * Runs the scheduled retention job that purges out-of-date reporting data. The constructor turns
 * the session's status and log events into notifications. Execute then checks the license, calls
 * two database purge procedures on one low-priority context, and builds a retention policy from
 * the caching-service settings and the database clock. It hands that policy to a report-cache
 * cleanup client, refreshes the report cache and asks the external-application service to purge
 * its data. Every cutoff date comes from GetRetentionTime, which counts whole months back from the
 * database server's current time.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.KeylessRawModels;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.ChamberOfReports;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.Scheduler;
using SelvoVio;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.Tasks.Jobs.Collecting;

namespace Cyleno.Reporter.Tasks.Jobs;

public class JobDataAdministration : IScheduleTaskInstance
{
    private readonly ILicenseInformationService _licenseService;
    private readonly IExtAppService _extAppService;
    private readonly IChamberOfReportsClientFactory _chamberOfReportsClientFactory;
    private ILogger Log { get; }

    private IScheduleTaskSession Session { get; }


    /// <summary>
    /// Both event handlers block on their notification with Wait, so the code that raises a status
    /// or log change waits until the notification task finishes.
    /// </summary>
    public JobDataAdministration(IScheduleTaskSession session,
        ILicenseInformationService licenseService,
        INotificationService notificationService,
        IExtAppService extAppService,
        IChamberOfReportsClientFactory chamberOfReportsClientFactory,
        ILogger log)
    {
        _licenseService = licenseService;
        _extAppService = extAppService;
        _chamberOfReportsClientFactory = chamberOfReportsClientFactory;
        Session = session ?? throw new ArgumentException(nameof(session));
        Log = log;

        // Subscribe to session change event 
        session.OnStatusChanged +=
            _ => notificationService
                .Notify(NotificationTopic.ScheduleTaskSessionStatusChanged, NotificationEventType.Update,
                    session.SessionId).Wait();
        
            session.OnAddSessionLog += 
                _ => notificationService
                    .Notify(NotificationTopic.ScheduleTaskSessionLogsChanged, NotificationEventType.Update,
                        session.SessionId).Wait();

        // The Insert notification is sent only after both handlers are attached, and the
        // constructor blocks until it completes.
        notificationService
            .Notify(NotificationTopic.ScheduleTaskSessionStatusChanged, NotificationEventType.Insert, session.SessionId)
            .Wait();
    }

    public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason, System.Threading.CancellationToken cancelToken)
    {
        //We cannot do anything here
        return Task.CompletedTask;
    }

    /// <inheritdoc />   
    public async Task Execute(IProgress<int> progress, System.Threading.CancellationToken cancelToken)
    {
        await Session.AddSessionLogInfoAsync("Applying historical data retention policy...");

        // The license check runs before any deletion; if it throws, Execute stops and nothing is
        // purged.
        await _licenseService.CheckLicenseAsyncAndThrow(cancelToken);
        
        // This low-priority context is shared by both purge procedures and the report cache
        // update, while the retention policy lookup opens a context of its own.
        await using var context = new ReporterDbContext(DbPriority.Low);
        
        await DeleteOutOfDateData(context, cancelToken);

        await DeleteOutOfDateAuditData(context, cancelToken);

        //Delete data available for online processing
        var policy = await GetCachedDataRetentionPolicy(cancelToken);

        // A null policy means the caching settings could not be read; cached report cleanup is
        // then skipped but the rest of the job still runs.
        if(policy is not null)
        {
            await DeleteOutOfDateCachedReportData(policy, cancelToken);
        }

        //Updating reports cache
        await RsCacheManager.UpdateSsrsCache(context, Log, -1, cancelToken);

        // A failure here is only logged as a warning, so the completion message is still written.
        await _extAppService.DeleteOutOfDateData(null, cancelToken).Catch(_ => Log.Warning("Unable to delete out of date external applications data"));

        await Session.AddSessionLogInfoAsync("Retention policy processing completed.");
    }

    /// <summary>
    ///     Remove old VM reports and cache data
    /// </summary>
    private static Task<int> DeleteOutOfDateData(ReporterDbContext context, System.Threading.CancellationToken cancelToken)
    {
        // Batch sizes come from settings and are passed to the procedure as the DeletionBatch and
        // ProcedureBatch parameters.
        return context.InvokeStoredProcedureAsync("[reporting].[DeleteOutOfDateData]",
            c => c.ExecuteNonQueryAsync(cancelToken),
            cancel: cancelToken,
            parameters:
            [
                new ProcedureParameter("DeletionBatch", DbType.Int32, ReporterSettings.JobDataAdmDeletionBatch),
                new ProcedureParameter("ProcedureBatch", DbType.Int32, ReporterSettings.JobDataAdmProcedureBatch)
            ]);
    }

    /// <summary>
    ///     Remove old audit data
    /// </summary>
    private static Task<int> DeleteOutOfDateAuditData(ReporterDbContext context, System.Threading.CancellationToken cancelToken)
    {
        return context.InvokeStoredProcedureAsync("[audit].[DeleteOutOfDateAuditData]",
            c => c.ExecuteNonQueryAsync(cancelToken),
            cancel: cancelToken);
    }

    /// <summary>
    /// Throws if the database clock cannot be read. Returns null after a session warning if the
    /// caching settings are missing or unreadable. Otherwise it caps the default period at a
    /// positive backup period. Example: a default of 12 and a backup of 6 make the default 6; a
    /// dataset set to 24 keeps 24 months, and one set to 3 or null is raised to 6.
    /// </summary>
    private async Task<CorRetentionPolicy> GetCachedDataRetentionPolicy(System.Threading.CancellationToken cancellationToken)
    {
        await using var databaseContext = new ReporterDbContext();

        Log.Information("Trying to get current date from database server...");
            
        // Cutoffs are computed from the database server's clock rather than from the clock of the
        // machine running the job.
        var databaseUtcNow = await databaseContext.GetDatabaseUtcNow(cancellationToken);

        if (databaseUtcNow == null)
        {
            throw new InvalidOperationException("Failed to receive current date from Database Server");
        }

        Log.Information("Trying to get caching service settings...");
        ExtReporterCacheServiceSettings? cachingServiceSettings = null;
        // Read errors are logged and then treated like a missing setting, falling through to the
        // null check below.
        try
        {
            cachingServiceSettings = await databaseContext.CommonSettings
                .JsonTryGet<ExtReporterCacheServiceSettings>(DatabaseSettingsKeys.ReporterCachingServiceSettings,
                    cancellationToken);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Failed to receive caching service settings");
        }

        if (cachingServiceSettings is null)
        {
            await Session.AddSessionLogWarnAsync("Failed to retrieve Cyleno reporting database service settings. Verify Cyleno ONE caching service configuration under configuration - database - reporting database.");
            
            return null;
        }

        Log.Information("Trying to get retention time...");

        // When there is no row the query yields 0, which leaves the default period unchanged and
        // skips the cap below.
        var backupRetentionPeriod = await databaseContext.CommonServerSettings
            .AsNoTracking()
            .Select(r => r.BackupRetentionPeriod)
            .FirstOrDefaultAsync(cancellationToken);

        if (backupRetentionPeriod > 0 && backupRetentionPeriod < cachingServiceSettings.RetentionPeriodMonths)
        {
            cachingServiceSettings.RetentionPeriodMonths = backupRetentionPeriod;
        }

        var defaultRetentionTime = GetRetentionTime(databaseUtcNow.DbUtcNow,
            cachingServiceSettings.RetentionPeriodMonths, 0);
        // When the backup period is 0, minPeriod 0 makes this cutoff equal to the database's
        // current time.
        var backupRetentionTime = GetRetentionTime(databaseUtcNow.DbUtcNow, backupRetentionPeriod, 0);

        var retentions = Array.Empty<DatasetRetention>();

        try
        {
            Log.Information("Trying to create retentions dataset...");
            // Each dataset period is floored at the default period, which may already be capped.
            // If RetentionPolicies is null, the result is null rather than the empty array
            // assigned above.
            retentions = cachingServiceSettings.RetentionPolicies
                ?.Select(reportRetention => new DatasetRetention
                {
                    DatasetUid = reportRetention.DatasetUid,
                    RetentionTime = GetRetentionTime(databaseUtcNow.DbUtcNow,
                        reportRetention.RetentionPeriodMonths, cachingServiceSettings.RetentionPeriodMonths)
                })
                .ToArray();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Failed to create retentions dataset");
            // Rethrown after logging, so Execute fails before any cleanup is requested.
            throw;
        }

        return new CorRetentionPolicy
        {
            DefaultRetentionTime = defaultRetentionTime,
            BackupRetentionTime = backupRetentionTime,
            DatasetRetentions = retentions
        };
    }

    private async Task DeleteOutOfDateCachedReportData(CorRetentionPolicy retentionPolicy, System.Threading.CancellationToken cancellationToken)
    {
        // Errors while getting the client or starting the cleanup are logged by message only and
        // swallowed, so Execute continues to the cache update.
        try
        {
            var chamberOfReportsClient = await _chamberOfReportsClientFactory.GetOrCreateClientAsync(cancellationToken);

            await chamberOfReportsClient.StartCleanupTaskAsync(retentionPolicy, cancellationToken);
        }
        catch(Exception exc)
        {
            Log.Error(exc.Message);
        }
    }

    /// <summary>
    /// Goes back max(retentionPeriod, minPeriod) months, treating a null period as minPeriod.
    /// Example: null with a minimum of 6 goes back six months, 2 with a minimum of 6 also goes back
    /// six, and 9 goes back nine.
    /// </summary>
    public static DateTime GetRetentionTime(DateTime currentTime, int? retentionPeriod, int minPeriod)
    {
        return currentTime.AddMonths(-Math.Max(retentionPeriod ?? minPeriod, minPeriod));
    }
}
