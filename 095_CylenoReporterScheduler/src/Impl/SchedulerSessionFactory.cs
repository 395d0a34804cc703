/*
 * Builds the Autofac child scope in which a SchedulerSession resolves together with its task, its
 * TaskSession row, a per-session logger and a task-type-keyed IScheduleTaskInstance. StartNew
 * first saves a new InQueue session row, then builds the scope and starts the session; on any
 * failure it deletes that row and rethrows. FinaliseInterrupted reuses an existing row and starts
 * a rollback instead. Both return the scope, which the caller must dispose.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Microsoft.EntityFrameworkCore;
using Serilog;
using SelvoVio;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Scheduler.Impl;

internal class SchedulerSessionFactory
{
    private readonly ILifetimeScope _lifetimeScope;

    public SchedulerSessionFactory(ILifetimeScope lifetimeScope)
    {
        _lifetimeScope = lifetimeScope;
    }

    public async Task<(SchedulerSession scheduleSession, ILifetimeScope taskScope)> StartNew(IScheduleTask taskContext, int? parentSessionId = null, bool manualRun = false)
    {
        // Declared outside the try so the catch can clean up; it stays null if the failure comes
        // before the entity is created, and then cleanup does nothing.
        TaskSession session = null;
        try
        {
            await using (var context = new ReporterDbContext(DbPriority.Low))
            {
                session = new TaskSession
                {
                    TaskId = taskContext.TaskId,
                    StartDate = DateTime.UtcNow,
                    Manually = manualRun,
                    Visible = true,
                    Status = ScheduleSessionStatus.InQueue,
                    ParentSessionId = parentSessionId
                };
                await context.TaskSessions.AddAsync(session);
                // Saving first gives the row the Id that the session logger name and the scope
                // registration use.
                await context.SaveChangesAsync();
            }

            var taskScope = CreateScope(taskContext, session);
            var scheduleSession = taskScope.Resolve<SchedulerSession>();
            await scheduleSession.StartAsync();
            return (scheduleSession, taskScope);
        }
        catch (Exception)
        {
            // The row is removed before the original exception is rethrown, so no InQueue row is
            // left behind by a start that never ran.
            await TryRemoveFailedStart(session);
            throw;
        }
    }

    private async Task TryRemoveFailedStart(TaskSession session)
    {
        try
        {
            if (session is null)
                return;

            // A fresh context reloads the row by Id, so the removal does not depend on the state
            // of the failed context.
            await using var context = new ReporterDbContext(DbPriority.Highest);
            var session2 = await context.TaskSessions.FirstOrDefaultAsync(s => s.Id == session.Id);
            if (session2 is null)
                return;

            // Cleanup errors are ignored below, so they cannot replace the exception being
            // rethrown.
            context.Remove(session2);
            await context.SaveChangesAsync();
        }
        catch (Exception)
        {
            // ignored
        }
    }

    public async Task<(SchedulerSession scheduleSession, ILifetimeScope taskScope)> FinaliseInterrupted(IScheduleTask taskContext, TaskSession session)
    {
        // No new row is created; the interrupted session's existing row drives the rollback.
        var taskScope = CreateScope(taskContext, session);
        var scheduleSession = taskScope.Resolve<SchedulerSession>();
        await scheduleSession.StartRollbackAsync();
        return (scheduleSession, taskScope);
    }

    private ILifetimeScope CreateScope(IScheduleTask taskContext, TaskSession session)
    {
        var logger = CreateLogger(taskContext.TaskName, taskContext.TaskType, taskContext.TaskId, session.Id);
        var taskType = taskContext.TaskType;

        return _lifetimeScope.BeginLifetimeScope(b =>
        {
            b.RegisterInstance(taskContext);
            b.RegisterInstance(logger);
            b.RegisterInstance(session);
            // The task instance is resolved by the task's type key, once per scope, so one session
            // shares a single instance.
            b.Register(c => c.ResolveKeyed<IScheduleTaskInstance>(taskType)).InstancePerLifetimeScope();
            // A single SchedulerSession per scope serves both types, and property injection allows
            // circular references between it and its dependencies.
            b.RegisterType<SchedulerSession>().As<SchedulerSession>().As<IScheduleTaskSession>().PropertiesAutowired(PropertyWiringOptions.AllowCircularDependencies).InstancePerLifetimeScope();
        });
    }

    private static ILogger CreateLogger(string taskName, TaskType taskType, int taskId, int sessionId)
    {
        // A blank or missing name falls back to "unnamed_task", so every session still gets a log
        // name.
        var logname = string.IsNullOrWhiteSpace(taskName) ? "unnamed_task" : taskName.Trim();
        // These task types keep their old log name. For example, task 7 called "Nightly" logs to
        // "Nightly_tid7_outer".
        // This version's TaskType has none of these old types, so they are matched by name.
        if (taskType.ToString() is "VMBackup" or "HostBackup" or "SBRRestorePointSlaReportBySnapshots" or "SBRRestorePointSlaReportBySessions")
            logname += $"_tid{taskId}_outer"; // это общий лог задачи из прошлых версий.

        // Registers the file configuration under the log name in the tasks log directory, so all
        // sessions of a task write to the same log.
        LogProvider.SetConfig(logname, c => LogConfiguration.ConfigureForLog(c, logname,
            detailedLogging: CommonSettings.DetailedLogging,
            logFileSizeLimitBytes: ReporterSettings.LogFileSizeLimitBytes,
            logFilesCountLimit: ReporterSettings.LogFilesCountLimit,
            logArchivesCountLimit: ReporterSettings.LogArchivesCountLimit,
            folder: SharedConstants.TasksLogDirectory));
        // The logger is named Session[id] inside that shared log, which separates the entries of
        // individual runs.
        return LogProvider.GetLogger($"Session[{sessionId}]", logname);
    }
}
