/*
 * Creates report schedules as scheduled tasks, and adds a first session to the data-collection
 * task when it has none. RegisterReportSchedule checks the report, export format, user role,
 * file-system settings, restrictions and permissions before it builds anything, so a failed check
 * throws and nothing is stored. It then builds a TaskBase with its reporting container, records
 * the creation for audit, saves it, passes it to the scheduler with a trigger built from its
 * schedule settings, and refreshes restrictions. CheckAggregateTaskFirstSession works on a context
 * the caller supplies, and logs its own errors without rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using AutoMapper;

using Microsoft.EntityFrameworkCore;

using Serilog;

using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Scheduler.Impl;
using Cyleno.Reporter.Service.Utilities.Audit;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;

using TaskStatus = Cyleno.Reporter.Shared.Enums.ScheduleSessionStatus;

using static Cyleno.StructuredLogging.LogContextExtensions;

namespace Cyleno.Reporter.Service.Managers {
    public partial class TaskManager : ITaskManager, IDisposable {
        public async Task<int> RegisterReportSchedule(ReportScheduleInfo data, int reportId, int userId, CancellationToken cancellationToken) {
            // Defaults are filled in first, so the permission check, the file-system test and the
            // stored task all see settings even when the caller sent none.
            data.ReportSettings ??= ReportScheduleSettings.Default();
            await using var context = new ReporterDbContext();
            var report = await GetReportOrThrow(context, reportId);
            // The report is loaded first because the format check reads it.
            ThrowIfExportFormatNotSupported(report, data);
            var userContext = await GetUserWithRoles(userId, context, cancellationToken);

            // Restricted roles are turned away here, before TestFileSystemAccessSettings touches
            // any folder or share.
            if (NoPermissionToFoldersOrScripts(data.ReportSettings, userContext.RoleType)) {
                throw new AccessDeniedException("Users with restricted permissions are not allowed to save reports and dashboards to folders including network shares, and execute scripts");
            }

            await fileSystemAccessService.TestFileSystemAccessSettings(data.ReportSettings);
            await restrictionManager.ThrowIfReportRestricted(reportId, cancellationToken);
            await restrictionManager.ThrowIfReportSchedulingRestricted(reportId, cancellationToken);

            // Runs after the restriction checks, so a restricted report fails with the restriction
            // error even for a user who lacks rights.
            if (!PermissionChecker.CanAddReportTasks(userContext, report)) {
                throw new AccessDeniedException("You do not have permissions to add schedules for this report");
            }

            // The same mapped object is stored on the task and passed to the email audit below, so
            // both hold the same values.
            var emailSettingsData = Mapper.Map<ReportEmailMessageSetting>(data.EmailSettings);
            var task = new TaskBase {
                TaskName = "Report scheduling",
                ScheduleSettings = data.ScheduleSettings,
                TaskType = TaskType.ReportScheduling,
                CreatedDate = DateTime.UtcNow,
                ModificationDate = DateTime.UtcNow,
                TaskReporting = new TaskContainerReporting {
                    ReportId = reportId,
                    UserId = userId,
                    EmailSettings = emailSettingsData,
                    ReportSettings = data.ReportSettings
                }
            };

            // Old values are null because the task is new, so every setting is recorded as added.
            var change = new AuditChangesArrayList("TaskSettings")
                .AuditSchedulePlanChanges(null, data.ScheduleSettings)
                .AuditEmailSettingsChanges(null, emailSettingsData)
                .AuditReportSettingsChanges(null, task.TaskReporting?.ReportSettings);

            var changes = new AuditChangesCollection()
                .TrackSettingChange(nameof(task.TaskName), null, task.TaskName)
                .TrackSettingChange(nameof(task.TaskType), null, task.TaskType)
                .TrackSettingChange(nameof(task.CreatedDate), null, task.CreatedDate)
                .TrackSettingChange(nameof(task.ModificationDate), null, task.ModificationDate);
            // The nested list of settings changes goes into the same audit collection as the
            // top-level task fields.
            changes.Add(change);

            await context.Tasks.AddAsync(task, cancellationToken);
            // Saving here gives the task its generated Id, which the scheduler gets and the method
            // returns. If the scheduler or restriction calls below fail, the saved row stays in
            // the database.
            await context.SaveChangesAsync(cancellationToken);
            dataAuditService.ReportSettingsChange(AuditSource.GetSource(), $"Schedule for the report \"{report.DisplayName}\" was created.", changes,
                auditValueChangesAttributes: task.TaskReporting?.GetAuditAttributes(report));

            // The trigger is built from the same ScheduleSettings that were saved.
            IScheduleTrigger schedule = TriggerFactory.CreateSchedule(task.ScheduleSettings);
            await taskScheduler.SetTask(task, schedule);

            await restrictionManager.UpdateRestrictions(RestrictionObjectType.Report, RestrictionObjectType.Tasks);

            return task.Id;
        }

        /// <summary>
        /// Gives the single DataCollection task one finished session when it has no sessions yet.
        /// </summary>
        private static async Task CheckAggregateTaskFirstSession(ReporterDbContext context) {
            using var op = Log.Operation();
            try {
                // SingleAsync throws when there is no DataCollection task or more than one, and
                // the catch below logs that.
                var task = await context.Tasks
                    .Select(task => new { task, anySession = task.Sessions.Any() })
                    .SingleAsync(e => e.task.TaskType == TaskType.DataCollection);
                // Returning when a session exists keeps repeated calls from adding more sessions.
                if (task.anySession) {
                    return;
                }
                // Equal start and end times, Stopped status and progress 100 make this read as a
                // run that has already finished.
                var session = new TaskSession {
                    StartDate = DateTime.UtcNow,
                    EndDate = DateTime.UtcNow,
                    Status = TaskStatus.Stopped,
                    Task = task.task,
                    Progress = 100,
                    Manually = true,
                    IsCommited = true,
                    Visible = true,
                    SessionLogs = new List<TaskSessionLog> {
                        new() {
                            Details = "Cyleno ONE is installed successfully. Root objects are collected.",
                            LogDateTime = DateTime.UtcNow
                        }
                    }
                };
                await context.TaskSessions.AddAsync(session);
                await context.SaveChangesAsync();
                // Runs after SaveChangesAsync so session.Id holds the saved key. @ID starts at -1
                // as an InputOutput parameter, and its value is not read here.
                await context.InvokeStoredProcedureAsync<int>("[reporter].[AddDBWriterSession]", c => c.ExecuteNonQueryAsync(),
                    new ProcedureParameter("@TaskSessionID", DbType.Int32, session.Id),
                    new OutputProcedureParameter("@ID", DbType.Int32, -1, ParameterDirection.InputOutput));
            } catch(Exception exc) {
                // The error is logged and not rethrown, so the caller goes on even if the session
                // was not created.
                Log.Error(exc);
            }
        }
    }
}
