/*
 * Refreshes the reporting data for one scheduled task session. After two license checks and
 * loading the task's settings row, Execute clears the ready flag on every reporting snapshot row
 * and inserts a new row. It then runs a fixed, awaited sequence of stored procedures and SQL
 * batches against the reporting database, and finally marks the new row ready with its end time.
 * All database work in Execute goes through one ReporterDbContext, and the identity captured from
 * the insert is the value that links the first step to the last. The constructor turns session
 * status and log events into notifications for this session.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Exceptions;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.EventObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.Tasks.Jobs.JobObjectProcess;
using Cyleno.Retriever;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Shared.AsyncExtensions.EntityFramework;
using Cyleno.StructuredLogging.Context;
using Cyleno.Reporter.Shared.AsyncExtensions.EntityFramework.DataAdapters;

namespace Cyleno.Reporter.Tasks.Jobs
{
	public class JobBusinessviewData : IScheduleTaskInstance
	{
		private readonly ILicenseInformationService _licenseService;
		private readonly IScheduler _scheduler;
		private Serilog.ILogger Log { get; }

		private IScheduleTaskSession Session { get; }

		/// <summary>
		/// Becomes true as soon as the one-time aggregate sync schedule has been started in
		/// Execute. It stays false when the settings row has IsSyncToAggregateJobEnabled off.
		/// </summary>
		public bool SyncToAggregateJobIsFinished { get; private set; }

		public JobBusinessviewData(
			IScheduleTaskSession session,
			ILicenseInformationService licenseService,
			INotificationService notificationService,
			IScheduler scheduler,
			Serilog.ILogger log)
		{
			_licenseService = licenseService;
			_scheduler = scheduler;
			Session = session ?? throw new ArgumentException("session");
			Log = log;
			// Both handlers block on Notify with Wait, so the session's event call returns only
			// after the notification call has completed.
			session.OnStatusChanged += _ => notificationService.Notify(NotificationTopic.SessionsTopic, NotificationEventType.Update, session.SessionId).Wait();
			session.OnAddSessionLog += _ => notificationService.Notify(NotificationTopic.SessionLogTopic, NotificationEventType.Update, session.SessionId).Wait();
			// Announces the session once as an insert, during construction, before either handler
			// above can send an update.
			notificationService.Notify(NotificationTopic.SessionsTopic, NotificationEventType.Insert, session.SessionId).Wait();
		}

		public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason, CancellationToken cancelToken) => Task.CompletedTask;

		public async Task Execute(IProgress<int> progress, CancellationToken cancelToken)
		{
			// The first license check runs before any database access. If it throws, nothing below
			// runs.
			await _licenseService.CheckLicenseAsyncAndThrow(cancelToken);

            await using var context = new ReporterDbContext();
            // SingleOrDefaultAsync throws when more than one non-deleted settings row matches the
            // task id. It returns null when none matches, and the next check turns that into an
            // InvalidOperationException.
            var taskBusinessViewDataEntity = await context.TaskBusinessViewData.SingleOrDefaultAsync(e => !e.IsDeleted && e.TaskId == Session.TaskId, cancelToken);
            if (taskBusinessViewDataEntity == null)
                throw new InvalidOperationException($"{nameof(TaskBusinessViewData)} for task[{Session.TaskId}] not found");

            // The feature check comes after the settings row is loaded, so a missing row is
            // reported before a missing feature. A false result logs and throws before any
            // reporting data is changed.
            if (!await _licenseService.HasLicensedFeatureAsync(LicenseFeature.ReportingStandard, LicenseFeature.ReportingEnterprise, LicenseFeature.ReportingFoundation, LicenseFeature.ReportingHybridCloud, LicenseFeature.ReportingEvbedor))
			{
				Log.Information("Task {taskId} can't be started due to missing license", Session.TaskId);
				throw new LicenseException(ReporterError.LicenseKey_ReportingFeaturesInvalid);
			}

            // StartSchedule is called without await, with the current UTC time as the start and
            // the task name in the schedule title.
            if (taskBusinessViewDataEntity.IsSyncToAggregateJobEnabled)
            {
                Session.AddLogInfoAction("Sync to Aggregate job");
                _scheduler.StartSchedule(ScheduleType.OneTime, nameof(TaskType.SyncToAggregateJob), $"{Session.TaskName} - Sync to Aggregate job", new DateTimeOffset(DateTime.UtcNow));
                SyncToAggregateJobIsFinished = true;
            }

            // The UPDATE has no WHERE clause, so every taskReportingData row gets isReady 0. Every
            // step from here is awaited, and any exception stops the sequence before the final
            // update, leaving no row flagged ready.
            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    c.CommandText = $@"UPDATE
                        taskReportingData
                    SET
                        isReady = 0;";

                    await c.ExecuteNonQueryAsync(cancellationToken: cancelToken);
                }, cancelToken);

            // Receives the identity of the inserted row for the final update. It stays 0 if the
            // output parameter holds null, because Convert.ToInt32 of null returns 0.
            int reportingDataId = 0;

            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    // The new row starts with size 0 and isReady 0, and uses the current UTC time
                    // as both start and end. The end time is overwritten by the final update.
                    // SCOPE_IDENTITY returns the identity generated by this INSERT into the output
                    // parameter.
                    c.CommandText = $@"
                        INSERT INTO
                            taskReportingData (taskId, sessionId, databaseSize, isReady, reportingStartTime, reportingEndTime)
                        VALUES
                            (@taskId, @sessionId, 0, 0, @reportingStartTime, @reportingEndTime);
                        set @id = SCOPE_IDENTITY();";

                    c.AddParameter("@taskId", Session.TaskId);
                    c.AddParameter("@sessionId", Session.SessionId);
                    c.AddParameter("@reportingStartTime", DateTimeOffset.UtcNow);
                    c.AddParameter("@reportingEndTime", DateTimeOffset.UtcNow);
                    c.AddOutputParameter("@id");

                    await c.ExecuteNonQueryAsync(cancelToken);

                    reportingDataId = Convert.ToInt32(c.Parameters["@ID"]?.Value);
                }, cancelToken);
            // Uses the context's underlying connection directly to call ReportingRecalcSizeCache
            // with no parameters. The connection is disposed when Execute returns.
            await using var connection = context.Database.GetDbConnection();
            await connection.OpenAsync(cancelToken);
            var cmd = connection.CreateCommand();
            cmd.CommandText = "ReportingRecalcSizeCache";
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            await cmd.ExecuteNonQueryAsync(cancelToken);

            // From here each stored procedure wrapper gets its own Execute call on the reporting
            // context. Each call is awaited before the next starts, so the order below is the
            // order of execution.
            await Session.AddSessionLogInfoAsync("Updating report data...");

            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    Cyleno.Reporter.Entities.BusinessView.SpBvdCleanUpTemporaryData v = new(c);
                    await v.Execute(cancelToken);
                }, cancelToken);

            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    // QuotasReportConstraints and, below, Filters come from the settings entity
                    // loaded at the start of Execute. A change made to that row later in the run
                    // is not seen here.
                    Cyleno.Reporter.Entities.BusinessView.SpRetUpdQuotasReportConstraintsBulk i = new(c);
                    i.TaskId = Session.TaskId;
                    i.QuotasReportConstraints = taskBusinessViewDataEntity.QuotasReportConstraints;
                    await i.Execute(cancelToken);
                }, cancelToken);

            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    Cyleno.Reporter.Entities.BusinessView.SpRetUpdTaskFiltersBulk i = new(c);
                    i.TaskId = Session.TaskId;
                    i.Filters = taskBusinessViewDataEntity.Filters;
                    await i.Execute(cancelToken);
                }, cancelToken);

            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    Cyleno.Reporter.Entities.BusinessView.SpRetUpdTaskReportStatisticBulk i = new(c);
                    i.TaskId = Session.TaskId;
                    await i.Execute(cancelToken);
                }, cancelToken);


            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    Cyleno.Reporter.Entities.BusinessView.SpRetUpdPublicSummaryData i = new(c);
                    i.TaskId = Session.TaskId;
                    await i.Execute(cancelToken);
                }, cancelToken);

            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    // This step and the publish step below are the only wrappers in the chain that
                    // also receive the session id.
                    Cyleno.Reporter.Entities.BusinessView.SpRetUpdDeleteSubscription i = new(c);
                    i.TaskId = Session.TaskId;
                    i.SessionId = Session.SessionId;
                    await i.Execute(cancelToken);
                }, cancelToken);

            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    Cyleno.Reporter.Entities.BusinessView.SpRetUpdPublishOperation i = new(c);
                    i.TaskId = Session.TaskId;
                    i.SessionId = Session.SessionId;
                    // IsNow is passed as false for this run.
                    i.IsNow = false;
                    await i.Execute(cancelToken);
                }, cancelToken);

            // SyncObjects runs between the publish step and the version record. Because it is
            // awaited, a failure there skips every remaining step, including the ready flag.
            await _licenseService.SyncObjects(cancelToken);

            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    // Deleting before inserting means a rerun for the same session replaces its
                    // businessViewDbVersion row instead of adding a second one.
                    c.CommandText = $@"DELETE FROM businessViewDbVersion WHERE sessionId = @sessionId;
                        INSERT INTO businessViewDbVersion (sessionId) values (@sessionId);";

                    c.AddParameter("@sessionId", Session.SessionId);

                    await c.ExecuteNonQueryAsync(cancellationToken: cancelToken);
                }, cancelToken);

            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    Cyleno.Reporter.Entities.BusinessView.SpRetUpdDeleteVersionsRemaining i = new(c);
                    i.TaskId = Session.TaskId;
                    await i.Execute(cancelToken);
                }, cancelToken);

            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    Cyleno.Reporter.Entities.BusinessView.SpRetUpdResetLastGetDataUtc i = new(c);
                    i.TaskId = Session.TaskId;
                    // LastGetDataUtc takes the session's start time from its event object, not the
                    // current time.
                    i.LastGetDataUtc = Session.EventObject().StartUTC;
                    await i.Execute(cancelToken);
                }, cancelToken);

            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    // This wrapper is taken from the StoredProcedures namespace and is given no
                    // task or session id.
                    Cyleno.Reporter.Entities.StoredProcedures.SpRetUpdLicensingStatsBulk i = new(c);
                    await i.Execute(cancelToken);
                }, cancelToken);

            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    // Only the row inserted earlier, matched by reportingDataId, is flagged ready
                    // and stamped with the end time. This point is reached only after every
                    // earlier step has completed.
                    c.CommandText = $@"
                        UPDATE
                            taskReportingData
                        SET
                            isReady = 1,
                            reportingEndTime = @reportingEndTime
                        WHERE
    		                id = @id";

                    c.AddParameter("@id", reportingDataId);
                    c.AddParameter("@reportingEndTime", DateTimeOffset.UtcNow);

                    await c.ExecuteNonQueryAsync(cancellationToken: cancelToken);
                }, cancelToken);

            await Session.AddSessionLogInfoAsync("Updating report data completed");
        }
    }
}
