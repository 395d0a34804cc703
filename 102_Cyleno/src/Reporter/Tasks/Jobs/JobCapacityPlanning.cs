/*
 * Refreshes the capacity planning report statistics for one scheduled task session. The
 * constructor turns session status and log events into blocking notifications and announces the
 * session as inserted. Execute checks the license, requires a non-deleted capacity planning
 * settings row for the task, and then runs one stored procedure wrapper on the reporting database
 * with the task id. Rollback returns a completed task without undoing anything.
 */
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.CapacityPlanning;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared.Enums;
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.GrpcShared.ToGrpcClasses;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.GrpcShared.ProtoFiles;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.Shared.EventObjects;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Shared.AsyncExtensions.EntityFramework;
using Cyleno.StructuredLogging.Context;
using Cyleno.Reporter.Shared.AsyncExtensions.EntityFramework.DataAdapters;

namespace Cyleno.Reporter.Tasks.Jobs
{
    public class JobCapacityPlanning : IScheduleTaskInstance
    {
        private readonly ILicenseInformationService _licenseService;
        private readonly INotificationService _notificationService;
        private IScheduleTaskSession Session { get; }

        public JobCapacityPlanning(IScheduleTaskSession session, ILicenseInformationService licenseService, INotificationService notificationService)
        {
            _notificationService = notificationService;
            _licenseService = licenseService;
            Session = session ?? throw new ArgumentException("session");
            // Each handler waits on Notify with Wait, so the session's event call returns only
            // after the notification call finishes.
            session.OnStatusChanged += _ => notificationService.Notify(NotificationTopic.SessionsTopic, NotificationEventType.Update, session.SessionId).Wait();
            session.OnAddSessionLog += _ => notificationService.Notify(NotificationTopic.SessionLogTopic, NotificationEventType.Update, session.SessionId).Wait();
            notificationService.Notify(NotificationTopic.SessionsTopic, NotificationEventType.Insert, session.SessionId).Wait();
        }

        public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason, CancellationToken cancelToken) => Task.CompletedTask;

        public async Task Execute(IProgress<int> progress, CancellationToken cancelToken)
        {
            await _licenseService.CheckLicenseAsyncAndThrow(cancelToken);

            await using var context = new ReporterDbContext();
            // The row is loaded only to confirm that it exists, and its value is discarded. A
            // missing row throws before the stored procedure runs, and more than one match makes
            // SingleOrDefaultAsync throw.
            _ = await context.TaskContainerCapacityPlanning.SingleOrDefaultAsync(e => !e.IsDeleted && e.TaskId == Session.TaskId, cancelToken) ?? throw new InvalidOperationException($"{nameof(TaskContainerCapacityPlanning)} for task[{Session.TaskId}] not found");

            await DataAdapter<DbContext>.EntityFramework.CreateReportingDbEntities(context).DbContext
                .Execute(async (c, t) =>
                {
                    // The namespace is written out in full because JobBusinessviewData uses a
                    // wrapper with the same name from the BusinessView namespace.
                    Cyleno.Reporter.Entities.CapacityPlanning.SpRetUpdTaskReportStatisticBulk i = new(c);
                    i.TaskId = Session.TaskId;
                    await i.Execute(cancelToken);
                }, cancelToken);
        }
    }
}
