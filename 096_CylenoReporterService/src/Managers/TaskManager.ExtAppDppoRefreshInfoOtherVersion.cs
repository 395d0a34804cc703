/*
 * Reports the state of the scheduled external-app Dppo data refresh task from its stored task
 * sessions, and builds a user's permission context from the user table.
 * GetExtAppDppoRefreshDataTaskInfo first finds the task in the in-memory scheduler, then reads two
 * sessions from the database: the latest finished successful one and the latest one of any status.
 * The first gives the last refresh time; the second gives the current state and error text.
 * GetUserPermissionsContext reads one non-deleted user through a caller-supplied context.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Client;
using Cyleno.Reporter.DataFormatting;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Restore;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.GrpcShared.DataSource;
using Cyleno.Reporter.GrpcShared.ExtApp;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.ResourceManagement;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Service.Validation;
using Cyleno.Reporter.Shared.DataExport;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Reporter.DataSource;
using Cyleno.Reporter.Shared.Reporter.ExtApp;
using Cyleno.Reporter.Shared.Reporter.Widget;
using Cyleno.Reporter.Shared.Repositories;
using Cyleno.Reporter.Shared.Repositories.Reporter;
using Cyleno.Reporter.Shared.Tasks;
using Cyleno.Reporter.Shared.Utilities;
using Cyleno.Reporter.Shared.Widget;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.SortSearchPage;
using Cyleno.Reporter.Tasks;
using SelvoVio.Net;
using MelneRio.TokenProvider.Rest;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Service.Managers.Validator;
using Cyleno.Reporter.Shared.Exceptions.Reporting;
using Cyleno.Reporter.Shared.Exceptions.WidgetServices;
using Format = Cyleno.Reporter.Service.Managers.Validator.Format;
using Cyleno.Reporter.Shared.Infos.Events;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// Manager for tasks
    /// </summary>
    public partial class TaskManager : ITaskManager, IDisposable
    {
        /// <inheritdoc/>
        public async Task<ExtAppDppoScheduleInfo> GetExtAppDppoRefreshDataTaskInfo(CancellationToken cancel)
        {
            // The summary text set further down is attached to this operation when it is disposed
            // at method exit.
            using var operation = Log.Operation(operation: "GetDppoRefreshDataTaskInfo");

            // Fails before any database work if the scheduler holds no task of this type.
            var task = Scheduling.Tasks.FirstOrDefault(t => t.TaskType == TaskType.ExtAppDppoRefreshData) ?? throw new InvalidOperationException("Dppo refresh data task not found");

            // A fresh context per call; it is disposed asynchronously when the method returns.
            await using var context = new ReporterDbContext();

            // Newest session by start time that has an end date and ended in Success or Warning.
            // Sessions of deleted tasks are skipped.
            var lastSessionSuccess = await context.TaskSessions
                .OrderByDescending(s => s.StartDate)
                .FirstOrDefaultAsync(s => s.EndDate != null && !s.Task.Deleted && (int)s.Task.TaskType == (int)TaskType.ExtAppDppoRefreshData
                                          && ((int)s.Status == (int)ScheduleSessionStatus.Success || (int)s.Status == (int)ScheduleSessionStatus.Warning), cancel);

            // Newest session of any status, including one still running, so it can be newer than
            // the success above.
            var lastSession = await context.TaskSessions
                .OrderByDescending(s => s.StartDate)
                .FirstOrDefaultAsync(s => !s.Task.Deleted && (int)s.Task.TaskType == (int)TaskType.ExtAppDppoRefreshData, cancel);

            // With no session at all, the error lookup is skipped and the message is an empty
            // string.
            var lastErrorMessages = lastSession != null ? await task.FindSessionErrorMessage(lastSession.Id, cancel) : "";

            operation.FinishOperationText =
                $"Last run: {lastSession?.Status} at {lastSession?.StartDate}-{lastSession?.EndDate}. {lastErrorMessages} " +
                $"Last success at: {lastSessionSuccess?.StartDate}-{lastSessionSuccess?.EndDate}";

            // The two sessions are reported independently. For example, if the latest run ended in
            // Error after an earlier Success, State is Error while LastRefreshTime is still the
            // end of the earlier success.
            return new ExtAppDppoScheduleInfo()
            {
                LastRefreshTime = lastSessionSuccess?.EndDate,
                State = (lastSession?.Status) switch
                {
                    ScheduleSessionStatus.Stopped => ExtAppDppoRefreshDataTaskStates.Stopped,
                    ScheduleSessionStatus.InProgress => ExtAppDppoRefreshDataTaskStates.Running,
                    ScheduleSessionStatus.Success => ExtAppDppoRefreshDataTaskStates.Done,
                    ScheduleSessionStatus.Warning => ExtAppDppoRefreshDataTaskStates.Warning,
                    ScheduleSessionStatus.Error => ExtAppDppoRefreshDataTaskStates.Error,
                    ScheduleSessionStatus.Empty => ExtAppDppoRefreshDataTaskStates.None,
                    ScheduleSessionStatus.Canceled => ExtAppDppoRefreshDataTaskStates.Stopped,
                    _=> ExtAppDppoRefreshDataTaskStates.None
                },
                ErrorMessage = lastErrorMessages
            };
        }

        /// <summary>
        /// Throws ObjectNotFoundException when no user with this ID has a null Deleted value. The
        /// query projects only the four fields needed, and SingleOrDefaultAsync also throws if more
        /// than one row matches.
        /// </summary>
        private async Task<UserPermissionContext> GetUserPermissionsContext(int userId, ReporterDbContext context, CancellationToken cancellationToken)
        {
            var user = await context.CommonUsers.AsNoTracking().Where(u => u.Deleted == null)
                                .Select(u => new { u.Id, u.DisplayName, u.Sid, u.RoleType })
                                .SingleOrDefaultAsync(u => u.Id == userId, cancellationToken)
                       ?? throw new ObjectNotFoundException($"User with ID \"{userId}\" not found");

            // The context is built from the projected fields only, and the user entity is not
            // tracked.
            return new UserPermissionContext(user.Id, user.DisplayName, user.Sid, user.RoleType);
        }
    }
}
