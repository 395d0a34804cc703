/*
 * Runs a database optimization job that executes a bundled SQL script one statement at a time. The
 * constructor forwards session events as blocking notifications. Execute loads the script text
 * from the assembly resources, splits it into statements and runs each one on a low-priority
 * context, logging any failure and moving on to the next statement.
 */
using Microsoft.EntityFrameworkCore;
using Serilog;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Converters;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.Scheduler;

namespace Cyleno.Reporter.Tasks.Jobs;

public class JobIndexesUpgrade : IScheduleTaskInstance
{
    private ILogger Log { get; }

    private IScheduleTaskSession Session { get; }

    public JobIndexesUpgrade(IScheduleTaskSession session, INotificationService notificationService, ILogger log)
    {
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


        // Sent after both handlers are attached; the constructor blocks until the notification
        // completes.
        notificationService
            .Notify(NotificationTopic.ScheduleTaskSessionStatusChanged, NotificationEventType.Insert,
                session.SessionId).Wait();
    }

    public async Task Execute(IProgress<int> progress, System.Threading.CancellationToken cancel)
    {
        await Session.AddSessionLogInfoAsync("Database optimization task has been started");
        await using var context = new ReporterDbContext(DbPriority.Low);

        IEnumerable<string> scriptQueries;

        // With tryParents set to true the lookup can fall back to parent cultures. The resource
        // set is disposed as soon as the script text has been split.
        using (var resourceSet = Properties.Resources.ResourceManager.GetResourceSet(CultureInfo.CurrentCulture, true, true))
        {
            var heavyUpgradeCommon = resourceSet.GetString("0_0_UpgradeHeavy");
            scriptQueries = SqlScriptSplitter.Split(heavyUpgradeCommon);
        }

        foreach (var query in scriptQueries)
        {
            try
            {
                // Statements run synchronously and in script order. A failing statement is logged
                // with its SQL text and reported to the session, and the loop continues, so later
                // statements still run.
                context.Database.ExecuteSqlRaw(query);
            }
            catch (Exception e)
            {
                Log.Error(e, query);
                await Session.AddSessionLogErrorAsync(e.Message);
            }
        }

        await Session.AddSessionLogInfoAsync("Database optimization task has been completed");
    }

    /// <inheritdoc />
    public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason, System.Threading.CancellationToken cancel)
    {
        //We cannot do anything here
        return Task.CompletedTask;
    }
}
