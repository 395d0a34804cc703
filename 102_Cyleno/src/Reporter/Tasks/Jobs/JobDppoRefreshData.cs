/*
 * Runs the scheduled job that refreshes Threat Center data through one stored procedure. The
 * constructor applies the job's timeout to the session and forwards session events as
 * notifications that run on the thread pool without being awaited. Execute writes a session log
 * entry before and after the procedure call.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.Scheduler;
using SelvoVio;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Tasks.Jobs;

public class JobDppoRefreshData : IScheduleTaskInstance
{
    public JobDppoRefreshData(IScheduleTaskSession session, INotificationService notificationService, ILogger log)
    {
        Session = session ?? throw new ArgumentNullException(nameof(session));
        // The same JobDppoRefreshDataTimeoutMinutes setting also feeds the SQL command timeout in
        // Execute.
        session.SetTaskTimeout(ReporterSettings.JobDppoRefreshDataTimeoutMinutes);

        Log = log;

        // Subscribe to session change event 
        session.OnStatusChanged +=
            _ => Task.Run(async () =>
            {
                await notificationService
                    .Notify(NotificationTopic.EnterpriseManagerConfigurationChanged, NotificationEventType.Update);

                await notificationService.Notify(NotificationTopic.ScheduleTaskSessionStatusChanged,
                    NotificationEventType.Update, session.SessionId); // Clear EM configuration file cache on new session
            }).Forget(Log);
        session.OnAddSessionLog += 
            _ => Task.Run(() => notificationService
                .Notify(NotificationTopic.ScheduleTaskSessionLogsChanged, NotificationEventType.Update,
                    session.SessionId)).Forget(Log);

        // The Insert notification is queued only after both handlers are attached, and the
        // constructor returns without waiting for it.
        Task.Run(() => notificationService
                .Notify(NotificationTopic.ScheduleTaskSessionStatusChanged, NotificationEventType.Insert, session.SessionId))
            .Forget(Log);
    }

    private ILogger Log { get; }

    private IScheduleTaskSession Session { get; }

    public async Task Execute(IProgress<int>? progress, System.Threading.CancellationToken cancel)
    {
        await Session.AddSessionLogInfoAsync("Updating Threat Center with new data from added backup servers...");
        
        await using var context = new ReporterDbContext(DbPriority.Normal);

        await context.InvokeStoredProcedureAsync("[reportpack].[wid_DPPO_FillVBRTable]",
            c =>
            {
                // The command timeout is the larger of the general SQL timeout and the job
                // timeout, in seconds. For example, 300 and 3600 give 3600, so a long refresh is
                // not stopped by the general limit.
                c.CommandTimeout = Math.Max(ReporterSettings.SqlCommandTimeout.ToTimeSpan().ToSecondsInt(),
                    ReporterSettings.JobDppoRefreshDataTimeoutMinutes.ToTimeSpan().ToSecondsInt());

                return c.ExecuteNonQueryAsync(cancel);
            },
            cancel: cancel);

        await Session.AddSessionLogInfoAsync("The Threat Center data has been updated.");
    }

    public Task Rollback(IProgress<int>? progress, ScheduleTaskRollbackReason rollbackReason, System.Threading.CancellationToken cancelToken)
    {
        //We cannot do anything here
        return Task.CompletedTask;
    }
}
