using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Scheduler.Impl;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Tasks.Jobs.JobParameters;
using MelneRio.Enums;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using SelvoVio;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The schedules (reporter.Task) that deliver a report, a folder's reports or a dashboard by mail and
    /// to a folder, kept in the database and handed to the scheduler (095), which runs 102's jobs for them;
    /// the licence usage report, started on the monitor's request; and the external applications'
    /// refresh of the Threat Center data, whose schedule the JobDppoRefreshDataSchedule setting gives
    /// (empty: none; a time of day: daily; "/N": every N minutes; else a JSON plan) and which is enabled
    /// while an external application is registered.
    /// </summary>
    public partial class TaskManager : ITaskManager, IDisposable
    {
        /// <summary>
        /// Only these types count as user schedules. The licence report and Threat Center tasks are
        /// left out of the lists and the bulk actions.
        /// </summary>
        private static readonly TaskType[] ScheduleTypes = [TaskType.ScheduleReporting, TaskType.ScheduleFolder, TaskType.ScheduleDashboard];

        private readonly IScheduler _scheduler;
        private readonly ILicenseInformationService _licenseService;
        private readonly IFileSystemAccessService _fileSystemAccessService;
        private readonly IAuditService _auditService;

        public TaskManager(IScheduler scheduler, ILicenseInformationService licenseService, IFileSystemAccessService fileSystemAccessService, IAuditService auditService)
        {
            _scheduler = scheduler;
            _licenseService = licenseService;
            _fileSystemAccessService = fileSystemAccessService;
            _auditService = auditService;
        }

        /// <summary>
        /// There is nothing to release, because each method opens and disposes its own context.
        /// </summary>
        public void Dispose()
        {
        }

        #region All schedules

        public async Task<IPage<CommonScheduleInfo, object>> GetAllTask(int userId, SortAndFindQuery query = default)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUser(context, userId);
            var all = PermissionChecker.IsPower(user.RoleType);
            // All schedules are loaded. The owner filter and the mapping then run in memory
            // through the same helpers used elsewhere.
            var tasks = await TasksQuery(context).Where(t => ScheduleTypes.Contains(t.TaskType)).ToListAsync();

            var schedules = tasks
                .Where(t => all || Owner(t)?.Id == userId)
                .Select(t => new CommonScheduleInfo
                {
                    TaskId = t.Id,
                    TargetType = t.TaskType,
                    TargetName = TargetName(t),
                    ObjectId = t.TaskReporting?.ReportId ?? t.TaskReportingFolder?.FolderId ?? t.TaskReportingDashboard?.DashboardId,
                    ParentId = t.TaskReporting?.Report?.RsFolderId ?? t.TaskReportingFolder?.Folder?.ParentId,
                    Disabled = t.ScheduleSettings?.Disabled ?? true,
                    ScheduleType = t.ScheduleSettings?.ScheduleType ?? ScheduleType.Manually,
                    ScheduleSettings = t.ScheduleSettings,
                    EmailSettings = EmailInfo(t.TaskReporting?.EmailSettings ?? t.TaskReportingFolder?.EmailSettings ?? t.TaskReportingDashboard?.EmailSettings),
                    ReportSettings = (BaseReportSettings)t.TaskReporting?.ReportSettings ?? (BaseReportSettings)t.TaskReportingFolder?.ReportSettings ?? t.TaskReportingDashboard?.ReportSettings,
                    Recipient = (t.TaskReporting?.EmailSettings ?? t.TaskReportingFolder?.EmailSettings ?? t.TaskReportingDashboard?.EmailSettings)?.To,
                    LastStatus = LastStatus(t),
                    Author = Owner(t)?.DisplayName ?? Owner(t)?.Name
                })
                .OrderBy(s => s.TargetName)
                .ToList();
            return await schedules.AsQueryable().ToPageWithSelectAsync(query);
        }

        public async Task DeleteTasks(int[] ids, int userId)
        {
            await using var context = new ReporterDbContext();
            var user = Context(await GetUser(context, userId));
            // UserSchedules throws before any change if one ID is missing, is not a schedule or is
            // not permitted. The whole batch then stays unchanged.
            foreach (var task in await UserSchedules(context, ids, user))
            {
                // Deletion only sets a flag, and TasksQuery hides flagged tasks.
                task.Deleted = true;
                task.ModificationDate = DateTime.UtcNow;
                await _scheduler.TryRemoveTask(task.Id);
                _auditService.ReportAdminAction(AuditSource.GetSource(), $"Schedule \"{task.TaskName}\" of \"{TargetName(task)}\" was deleted.", nameof(DeleteTasks));
            }

            await context.SaveChangesAsync();
        }

        public async Task EnableTasks(int[] ids, bool enable, int userId)
        {
            await using var context = new ReporterDbContext();
            var user = Context(await GetUser(context, userId));
            var tasks = await UserSchedules(context, ids, user);
            foreach (var task in tasks)
            {
                // A missing plan becomes a manual one, so Disabled can be set.
                task.ScheduleSettings ??= new SchedulePlan { ScheduleType = ScheduleType.Manually };
                task.ScheduleSettings.Disabled = !enable;
                task.ModificationDate = DateTime.UtcNow;
                // The change is made inside the plan object, so the property is marked modified.
                // That way the save writes the plan even when the change tracker does not see a
                // change.
                context.Entry(task).Property(t => t.ScheduleSettings).IsModified = true;
            }

            await context.SaveChangesAsync();
            // The scheduler gets the tasks only after their new state is saved.
            foreach (var task in tasks)
            {
                await Schedule(task);
            }
        }

        public async Task<CheckingResult> CheckScheduleScript(TestFileSystemDeliveryConfig config, int userId)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUser(context, userId);
            // Restricted users are refused before any file system test runs.
            if (NoPermissionToFoldersOrScripts(config.DeliverySettings, user.RoleType))
            {
                return CheckingResult.ErrorResult("Users with restricted permissions are not allowed to save reports to folders and execute scripts");
            }

            try
            {
                await _fileSystemAccessService.TestFileSystemAccessSettings(config.DeliverySettings);
                return CheckingResult.SuccessResult();
            }
            catch (Exception e) when (e is BaseUiException or UnauthorizedAccessException or System.IO.IOException)
            {
                return CheckingResult.ErrorResult(e.Message);
            }
        }

        #endregion

        #region Report schedules

        public async Task<IPage<ReportScheduleReturnInfo, object>> GetReportTasks(int reportId, int userId, SortAndFindQuery query = default)
        {
            await using var context = new ReporterDbContext();
            var report = await context.RsReports.Include(r => r.RsReportDefinition).ThenInclude(d => d.ExtensionItem).ThenInclude(i => i.ExtensionModule)
                             .SingleOrDefaultAsync(r => r.Id == reportId && r.Deleted == null)
                         ?? throw new ObjectNotFoundException($"Report with ID \"{reportId}\" not found");
            if (!PermissionChecker.CanGetReport(Context(await GetUser(context, userId)), report))
            {
                throw new AccessDeniedException($"You do not have permissions to access the report with ID \"{reportId}\"");
            }

            // Tasks are filtered by report only, so any type of task attached to the report
            // appears here.
            var tasks = await TasksQuery(context).Where(t => t.TaskReporting.ReportId == reportId).ToListAsync();
            return await tasks.Select(t => new ReportScheduleReturnInfo
            {
                ReportId = reportId,
                FolderId = report.RsFolderId,
                ScheduleId = t.Id,
                UserId = t.TaskReporting.UserId,
                ScheduleSettings = t.ScheduleSettings,
                EmailSettings = EmailInfo(t.TaskReporting.EmailSettings),
                ReportSettings = t.TaskReporting.ReportSettings,
                Recipient = t.TaskReporting.EmailSettings?.To,
                ScheduleType = t.ScheduleSettings?.ScheduleType ?? ScheduleType.Manually,
                LastStatus = LastStatus(t),
                Author = Owner(t)?.DisplayName ?? Owner(t)?.Name,
                TargetName = report.DisplayName,
                TaskType = t.TaskType
            }).AsQueryable().ToPageWithSelectAsync(query);
        }

        public async Task<int> AddReportTask(int reportId, ReportScheduleInfo config, int userId, CancellationToken cancellationToken)
        {
            // The default is set first, so the delivery check and the stored task never see null
            // settings.
            config.ReportSettings ??= ReportScheduleSettings.Default();
            await using var context = new ReporterDbContext();
            var report = await context.RsReports.SingleOrDefaultAsync(r => r.Id == reportId && r.Deleted == null, cancellationToken)
                         ?? throw new ObjectNotFoundException($"Report with ID \"{reportId}\" not found");
            var user = await GetUser(context, userId);
            // When an output folder or a command is set, this tests file system access before the
            // licence and permission checks run.
            await ThrowIfDeliveryNotAllowed(config.ReportSettings, user);
            await _licenseService.ThrowIfReportRestricted(reportId, cancellationToken);
            await _licenseService.ThrowIfReportSchedulingRestricted(reportId, cancellationToken);
            if (!PermissionChecker.CanAddReportTasks(Context(user), report))
            {
                throw new AccessDeniedException("You do not have permissions to add schedules for this report");
            }

            var task = NewTask(TaskType.ScheduleReporting, config.ScheduleSettings);
            task.TaskReporting = new TaskContainerReporting
            {
                ReportId = reportId,
                UserId = userId,
                EmailSettings = EmailSetting<ReportEmailMessageSetting>(config.EmailSettings),
                ReportSettings = config.ReportSettings
            };
            await Add(context, task, $"Schedule for the report \"{report.DisplayName}\" was created.", cancellationToken);
            // Restrictions are recomputed after the new schedule is saved, so they count it.
            await _licenseService.UpdateRestrictions(RestrictionObjectType.Report);
            return task.Id;
        }

        /// <summary>
        /// Change ensures a plan exists before the lambda runs, so ScheduleSettings is not null
        /// here.
        /// </summary>
        public Task EnableReportTask(int reportId, int schedulingId, bool enabled, int userId, CancellationToken cancellationToken) =>
            Change(schedulingId, t => t.TaskReporting?.ReportId == reportId, (u, t) => PermissionChecker.CanChangeReportTask(u, t.TaskReporting), userId,
                t => t.ScheduleSettings.Disabled = !enabled, cancellationToken);

        /// <summary>
        /// Null report settings skip the delivery check in Change, and the default is stored
        /// instead.
        /// </summary>
        public Task ChangeReportTask(int reportId, int taskId, ReportScheduleInfo config, int userId, CancellationToken cancellationToken) =>
            Change(taskId, t => t.TaskReporting?.ReportId == reportId, (u, t) => PermissionChecker.CanChangeReportTask(u, t.TaskReporting), userId, t =>
            {
                t.ScheduleSettings = config.ScheduleSettings;
                t.TaskReporting.EmailSettings = EmailSetting<ReportEmailMessageSetting>(config.EmailSettings);
                t.TaskReporting.ReportSettings = config.ReportSettings ?? ReportScheduleSettings.Default();
            }, cancellationToken, config.ReportSettings);

        public Task DeleteReportTask(int reportId, int taskId, int userId) =>
            Delete(taskId, t => t.TaskReporting?.ReportId == reportId, (u, t) => PermissionChecker.CanChangeReportTask(u, t.TaskReporting), userId);

        #endregion

        #region Folder schedules

        public async Task<IPage<FolderScheduleReturnInfo, object>> GetFolderTasks(int folderId, int userId, SortAndFindQuery query = default)
        {
            await using var context = new ReporterDbContext();
            var folder = await context.RsFolders.Include(f => f.User).SingleOrDefaultAsync(f => f.Id == folderId && f.Deleted == null)
                         ?? throw new ObjectNotFoundException($"Folder with ID \"{folderId}\" not found");
            if (!PermissionChecker.CanGetFolder(Context(await GetUser(context, userId)), folder))
            {
                throw new AccessDeniedException($"You do not have permissions to access the folder \"{folder.Name}\"");
            }

            var tasks = await TasksQuery(context).Where(t => t.TaskReportingFolder.FolderId == folderId).ToListAsync();
            return await tasks.Select(t => new FolderScheduleReturnInfo
            {
                FolderId = folderId,
                ScheduleId = t.Id,
                UserId = t.TaskReportingFolder.UserId,
                ScheduleSettings = t.ScheduleSettings,
                EmailSettings = JsonConvert.DeserializeObject<FolderEmailMessageSettingsInfo>(JsonConvert.SerializeObject(t.TaskReportingFolder.EmailSettings)),
                ReportSettings = t.TaskReportingFolder.ReportSettings,
                Recipient = t.TaskReportingFolder.EmailSettings?.To,
                ScheduleType = t.ScheduleSettings?.ScheduleType ?? ScheduleType.Manually,
                LastStatus = LastStatus(t),
                Author = Owner(t)?.DisplayName ?? Owner(t)?.Name,
                TargetName = folder.Name,
                TaskType = t.TaskType
            }).AsQueryable().ToPageWithSelectAsync(query);
        }

        public async Task<int> AddFolderTask(int folderId, FolderScheduleInfo config, int userId)
        {
            config.ReportSettings ??= ReportScheduleSettings.Default();
            await using var context = new ReporterDbContext();
            var folder = await context.RsFolders.Include(f => f.User).SingleOrDefaultAsync(f => f.Id == folderId && f.Deleted == null)
                         ?? throw new ObjectNotFoundException($"Folder with ID \"{folderId}\" not found");
            var user = await GetUser(context, userId);
            await ThrowIfDeliveryNotAllowed(config.ReportSettings, user);
            if (!PermissionChecker.CanAddFolderTasks(Context(user), folder))
            {
                throw new AccessDeniedException("You do not have permissions to add schedules for this folder");
            }

            var task = NewTask(TaskType.ScheduleFolder, config.ScheduleSettings);
            task.TaskReportingFolder = new TaskContainerReportingFolder
            {
                FolderId = folderId,
                UserId = userId,
                EmailSettings = EmailSetting<ReportEmailMessageSetting>(config.EmailSettings),
                ReportSettings = config.ReportSettings
            };
            await Add(context, task, $"Schedule for the report folder \"{folder.Name}\" was created.", CancellationToken.None);
            return task.Id;
        }

        public Task EnableFolderTask(int folderId, int schedulingId, bool enabled, int userId) =>
            Change(schedulingId, t => t.TaskReportingFolder?.FolderId == folderId, (u, t) => PermissionChecker.CanChangeFolderTask(u, t.TaskReportingFolder), userId,
                t => t.ScheduleSettings.Disabled = !enabled, CancellationToken.None);

        public Task ChangeFolderTask(int folderId, int taskId, FolderScheduleInfo config, int userId, CancellationToken cancellationToken) =>
            Change(taskId, t => t.TaskReportingFolder?.FolderId == folderId, (u, t) => PermissionChecker.CanChangeFolderTask(u, t.TaskReportingFolder), userId, t =>
            {
                t.ScheduleSettings = config.ScheduleSettings;
                t.TaskReportingFolder.EmailSettings = EmailSetting<ReportEmailMessageSetting>(config.EmailSettings);
                t.TaskReportingFolder.ReportSettings = config.ReportSettings ?? ReportScheduleSettings.Default();
            }, cancellationToken, config.ReportSettings);

        public Task DeleteFolderTask(int folderId, int taskId, int userId) =>
            Delete(taskId, t => t.TaskReportingFolder?.FolderId == folderId, (u, t) => PermissionChecker.CanChangeFolderTask(u, t.TaskReportingFolder), userId);

        #endregion

        #region Dashboard schedules

        public async Task<IPage<DashboardScheduleReturnInfo, object>> GetDashboardReportTasks(int dashboardId, int userId, SortAndFindQuery query = default)
        {
            await using var context = new ReporterDbContext();
            var dashboard = await context.Dashboards.SingleOrDefaultAsync(d => d.Id == dashboardId && d.Deleted == null)
                            ?? throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
            if (!PermissionChecker.CanGetDashboard(Context(await GetUser(context, userId)), dashboard))
            {
                throw new AccessDeniedException($"You do not have permissions to access dashboard with ID \"{dashboardId}\"");
            }

            var tasks = await TasksQuery(context).Where(t => t.TaskReportingDashboard.DashboardId == dashboardId).ToListAsync();
            return await tasks.Select(t => new DashboardScheduleReturnInfo
            {
                DashboardId = dashboardId,
                ScheduleId = t.Id,
                UserId = t.TaskReportingDashboard.UserId,
                ScheduleSettings = t.ScheduleSettings,
                EmailSettings = EmailInfo(t.TaskReportingDashboard.EmailSettings),
                ReportSettings = t.TaskReportingDashboard.ReportSettings,
                Recipient = t.TaskReportingDashboard.EmailSettings?.To,
                ScheduleType = t.ScheduleSettings?.ScheduleType ?? ScheduleType.Manually,
                LastStatus = LastStatus(t),
                Author = Owner(t)?.DisplayName ?? Owner(t)?.Name,
                TargetName = dashboard.Name,
                TaskType = t.TaskType
            }).AsQueryable().ToPageWithSelectAsync(query);
        }

        public async Task<int> AddDashboardReportTask(int dashboardId, DashboardReportScheduleInfo config, int userId, CancellationToken cancellationToken)
        {
            // Dashboards default to empty dashboard settings rather than the report schedule
            // default.
            config.ReportSettings ??= new DashboardReportSettings();
            await using var context = new ReporterDbContext();
            var dashboard = await context.Dashboards.SingleOrDefaultAsync(d => d.Id == dashboardId && d.Deleted == null, cancellationToken)
                            ?? throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
            var user = await GetUser(context, userId);
            await ThrowIfDeliveryNotAllowed(config.ReportSettings, user);
            await _licenseService.ThrowIfDashboardRestricted(dashboardId, cancellationToken);
            await _licenseService.ThrowIfDashboardSchedulingRestricted(dashboardId, cancellationToken);
            if (!PermissionChecker.CanAddDashboardTasks(Context(user), dashboard))
            {
                throw new AccessDeniedException("You do not have permissions to add schedules for this dashboard");
            }

            var task = NewTask(TaskType.ScheduleDashboard, config.ScheduleSettings);
            task.TaskReportingDashboard = new TaskContainerReportingDashboard
            {
                DashboardId = dashboardId,
                UserId = userId,
                EmailSettings = EmailSetting<EmailMessageSetting>(config.EmailSettings),
                ReportSettings = config.ReportSettings
            };
            await Add(context, task, $"Schedule for the dashboard \"{dashboard.Name}\" was created.", cancellationToken);
            await _licenseService.UpdateRestrictions(RestrictionObjectType.Dashboard);
            return task.Id;
        }

        public Task ChangeDashboardReportTask(int dashboardId, int taskId, DashboardReportScheduleInfo task, int userId, CancellationToken cancellationToken) =>
            Change(taskId, t => t.TaskReportingDashboard?.DashboardId == dashboardId, (u, t) => PermissionChecker.CanChangeDashboardTask(u, t.TaskReportingDashboard), userId, t =>
            {
                t.ScheduleSettings = task.ScheduleSettings;
                t.TaskReportingDashboard.EmailSettings = EmailSetting<EmailMessageSetting>(task.EmailSettings);
                t.TaskReportingDashboard.ReportSettings = task.ReportSettings ?? new DashboardReportSettings();
            }, cancellationToken, task.ReportSettings);

        public Task EnableDashboardReportTask(int dashboardId, int schedulingId, bool enable, int userId, CancellationToken cancellationToken) =>
            Change(schedulingId, t => t.TaskReportingDashboard?.DashboardId == dashboardId, (u, t) => PermissionChecker.CanChangeDashboardTask(u, t.TaskReportingDashboard), userId,
                t => t.ScheduleSettings.Disabled = !enable, cancellationToken);

        public Task DeleteDashboardReportTask(int dashboardId, int schedulingId, int userId) =>
            Delete(schedulingId, t => t.TaskReportingDashboard?.DashboardId == dashboardId, (u, t) => PermissionChecker.CanChangeDashboardTask(u, t.TaskReportingDashboard), userId);

        #endregion

        #region Licence usage report and Threat Center data

        public async Task StartLicenseUsageTask(int licenseUsageId)
        {
            // The plan is used only when the service has no licence report task yet. An existing
            // task keeps its own plan. The usage ID reaches the job as a start parameter.
            var task = await SystemTask(TaskType.LicenseReport, new SchedulePlan { ScheduleType = ScheduleType.Manually, Disabled = true });
            await _scheduler.GetOrCreateTask(task).StartTask(manualStart: true, parameters: new JobLicenseReportParameters { LicenseReportId = licenseUsageId });
        }

        public async Task DppoTaskSyncWithExtApps(CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            // The refresh is enabled while at least one external application is registered and not
            // deleted.
            var enabled = await context.ExtAppAuth.AsNoTracking().AnyAsync(e => e.DeleteTime == null, cancel);
            var setting = ReporterSettings.JobDppoRefreshDataSchedule;
            SchedulePlan plan;
            // An empty setting always gives a disabled manual plan, even with applications
            // registered.
            if (string.IsNullOrWhiteSpace(setting))
            {
                plan = new SchedulePlan { ScheduleType = ScheduleType.Manually, Disabled = true };
            }
            else if (TimeSpan.TryParse(setting, out var time))
            {
                // The time is local wall-clock time, kept in UTC.
                plan = new SchedulePlan
                {
                    StartTime = (DateTime.Now.Date + time).ToUniversalTime(), ScheduleType = ScheduleType.Daily,
                    Daily = new SchedulePlanDaily { DaysOfWeek = Enum.GetValues<DayOfWeek>() }, Disabled = !enabled
                };
            }
            else if (setting.StartsWith('/') && int.TryParse(setting.Substring(1), out var minutes) && minutes > 0)
            {
                plan = new SchedulePlan
                {
                    ScheduleType = ScheduleType.Periodic, Periodically = new SchedulePlanPeriodical { Interval = ScheduleIntervalType.Minutes, Period = minutes }, Disabled = !enabled
                };
            }
            else
            {
                try
                {
                    // The JSON text "null" deserializes to null and is reported like any other
                    // parse error.
                    plan = JsonConvert.DeserializeObject<SchedulePlan>(setting) ?? throw new JsonException("null");
                }
                catch (JsonException e)
                {
                    throw new InvalidServiceParameterException(nameof(ReporterSettings.JobDppoRefreshDataSchedule), new InvalidOperationException($"Failed to parse {setting}", e));
                }

                // The Disabled value in the JSON is ignored, and the applications decide it.
                plan.Disabled = !enabled;
            }

            // SystemTask returns an untracked task. Update attaches it to this context, and the
            // save writes all of its columns.
            var task = await SystemTask(TaskType.DppoRefreshData, plan);
            task.ScheduleSettings = plan;
            task.ModificationDate = DateTime.UtcNow;
            context.Tasks.Update(task);
            await context.SaveChangesAsync(cancel);
            // The scheduler is given the new trigger after the save.
            await Schedule(task);
        }

        public async Task DppoTaskStartIfNeeded(CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            if (!await context.ExtAppAuth.AnyAsync(e => e.DeleteTime == null, cancel))
            {
                return;
            }

            // Any successful or warning session ever run counts. A start happens only when there
            // has never been one.
            var refreshed = await context.TaskSessions.AnyAsync(s => !s.Task.Deleted && s.Task.TaskType == TaskType.DppoRefreshData &&
                                                                     (s.Status == ScheduleSessionStatus.Success || s.Status == ScheduleSessionStatus.Warning), cancel);
            if (!refreshed)
            {
                await DppoTaskManualStart(cancel);
            }
        }

        public async Task<ExtAppDppoScheduleInfo> GetDppoRefreshDataTaskInfo(CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            var sessions = context.TaskSessions.Where(s => !s.Task.Deleted && s.Task.TaskType == TaskType.DppoRefreshData).OrderByDescending(s => s.StartDate);
            // The last refresh needs a finished session. The state comes from the newest session
            // of any status.
            var lastSuccess = await sessions.FirstOrDefaultAsync(s => s.EndDate != null && (s.Status == ScheduleSessionStatus.Success || s.Status == ScheduleSessionStatus.Warning), cancel);
            var last = await sessions.FirstOrDefaultAsync(cancel);
            var scheduled = _scheduler.Tasks.FirstOrDefault(t => t.TaskType == TaskType.DppoRefreshData);
            return new ExtAppDppoScheduleInfo
            {
                LastRefreshTime = lastSuccess?.EndDate,
                State = last?.Status switch
                {
                    ScheduleSessionStatus.Stopped or ScheduleSessionStatus.Stopping => ExtAppDppoRefreshDataTaskStates.Stopped,
                    ScheduleSessionStatus.Processing or ScheduleSessionStatus.InQueue => ExtAppDppoRefreshDataTaskStates.Running,
                    ScheduleSessionStatus.Success => ExtAppDppoRefreshDataTaskStates.Done,
                    ScheduleSessionStatus.Warning => ExtAppDppoRefreshDataTaskStates.Warning,
                    ScheduleSessionStatus.Failed or ScheduleSessionStatus.FailedWithoutStart => ExtAppDppoRefreshDataTaskStates.Error,
                    _ => ExtAppDppoRefreshDataTaskStates.None
                },
                ErrorMessage = last != null && scheduled != null ? await scheduled.FindSessionErrorMessage(last.Id, cancel) : string.Empty
            };
        }

        public async Task DppoTaskManualStart(CancellationToken cancel)
        {
            // The plan is used only when the task does not exist yet. A second start while a
            // session runs does nothing.
            var task = await SystemTask(TaskType.DppoRefreshData, new SchedulePlan { ScheduleType = ScheduleType.Manually, Disabled = true });
            var scheduled = _scheduler.GetOrCreateTask(task);
            if (scheduled.ExecutingSession == null)
            {
                await scheduled.StartTask(manualStart: true);
            }
        }

        public async Task DppoTaskManualStop(CancellationToken cancel)
        {
            // Nothing happens when the scheduler does not hold the task or no session is running.
            var session = _scheduler.Tasks.FirstOrDefault(t => t.TaskType == TaskType.DppoRefreshData)?.ExecutingSession;
            if (session != null)
            {
                await session.AskCancelByUserAsync();
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Deleted tasks are never returned. The includes load what Owner, TargetName and
        /// LastStatus read, including every session of each task.
        /// </summary>
        private static IQueryable<TaskBase> TasksQuery(ReporterDbContext context) => context.Tasks
            .Include(t => t.TaskReporting).ThenInclude(c => c.Report)
            .Include(t => t.TaskReporting).ThenInclude(c => c.User)
            .Include(t => t.TaskReportingFolder).ThenInclude(c => c.Folder)
            .Include(t => t.TaskReportingFolder).ThenInclude(c => c.User)
            .Include(t => t.TaskReportingDashboard).ThenInclude(c => c.Dashboard)
            .Include(t => t.TaskReportingDashboard).ThenInclude(c => c.User)
            .Include(t => t.Sessions)
            .Where(t => !t.Deleted);

        /// <summary>
        /// The name comes from TaskTypeNames, then the Threat Center name, and then the enum name.
        /// For example, a type missing from the table is named by its enum name.
        /// </summary>
        private static TaskBase NewTask(TaskType type, SchedulePlan plan) => new()
        {
            TaskName = SharedConstants.TaskTypeNames.TryGetValue(type, out var name) ? name
                : type == TaskType.DppoRefreshData ? SharedConstants.DppoUpdateTableTaskName : type.ToString(),
            TaskType = type,
            ScheduleSettings = plan,
            CreatedDate = DateTime.UtcNow,
            ModificationDate = DateTime.UtcNow
        };

        /// <summary>The service's own task of a type, made with the plan given when there is none yet.</summary>
        private static async Task<TaskBase> SystemTask(TaskType type, SchedulePlan plan)
        {
            await using var context = new ReporterDbContext();
            // An existing task is returned untracked, and the plan argument is ignored. A new task
            // is saved in this context, which is disposed on return.
            var task = await context.Tasks.AsNoTracking().FirstOrDefaultAsync(t => !t.Deleted && t.TaskType == type);
            if (task == null)
            {
                task = NewTask(type, plan);
                context.Tasks.Add(task);
                await context.SaveChangesAsync();
            }

            return task;
        }

        private async Task Add(ReporterDbContext context, TaskBase task, string message, CancellationToken cancellationToken)
        {
            // The plan makes the trigger before anything is saved, so a plan that cannot run is refused.
            TriggerFactory.CreateSchedule(task.ScheduleSettings);
            context.Tasks.Add(task);
            await context.SaveChangesAsync(cancellationToken);
            // The audit and the scheduler come after the save, so task.Id is the database ID.
            _auditService.ReportSettingsChange(AuditSource.GetSource(), message, new AuditChangesCollection(task.TaskName, task.Id.ToString())
                .TrackSettingChange(nameof(task.TaskType), (TaskType?)null, task.TaskType)
                .TrackSettingChange(nameof(task.ScheduleSettings), null, JsonConvert.SerializeObject(task.ScheduleSettings)));
            await Schedule(task);
        }

        private async Task Change(int taskId, Func<TaskBase, bool> belongs, Func<UserPermissionContext, TaskBase, bool> mayChange, int userId, Action<TaskBase> change,
            CancellationToken cancellationToken, BaseReportSettings delivery = null)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUser(context, userId);
            // A task of another target gives not found rather than access denied.
            var task = await FindSchedule(context, taskId, belongs);
            if (!mayChange(Context(user), task))
            {
                throw new AccessDeniedException("You do not have permissions to change this schedule");
            }

            if (delivery != null)
            {
                await ThrowIfDeliveryNotAllowed(delivery, user);
            }

            // The previous plan is captured before a missing one is filled in. A task without a
            // plan is therefore audited as changed from "null".
            var before = JsonConvert.SerializeObject(task.ScheduleSettings);
            task.ScheduleSettings ??= new SchedulePlan { ScheduleType = ScheduleType.Manually };
            change(task);
            // An invalid plan throws here, before anything is saved.
            TriggerFactory.CreateSchedule(task.ScheduleSettings);
            task.ModificationDate = DateTime.UtcNow;
            // This is marked for the same reason as in EnableTasks, because the change may be made
            // inside the plan object.
            context.Entry(task).Property(t => t.ScheduleSettings).IsModified = true;
            await context.SaveChangesAsync(cancellationToken);
            _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Schedule of \"{TargetName(task)}\" was changed.", new AuditChangesCollection(task.TaskName, task.Id.ToString())
                .TrackSettingChange(nameof(task.ScheduleSettings), before, JsonConvert.SerializeObject(task.ScheduleSettings)));
            await Schedule(task);
        }

        private async Task Delete(int taskId, Func<TaskBase, bool> belongs, Func<UserPermissionContext, TaskBase, bool> mayChange, int userId)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUser(context, userId);
            var task = await FindSchedule(context, taskId, belongs);
            if (!mayChange(Context(user), task))
            {
                throw new AccessDeniedException("You do not have permissions to delete this schedule");
            }

            task.Deleted = true;
            task.ModificationDate = DateTime.UtcNow;
            // The flag is saved before the scheduler drops the task.
            await context.SaveChangesAsync();
            await _scheduler.TryRemoveTask(task.Id);
            _auditService.ReportAdminAction(AuditSource.GetSource(), $"Schedule of \"{TargetName(task)}\" was deleted.", "DeleteSchedule");
        }

        private static async Task<TaskBase> FindSchedule(ReporterDbContext context, int taskId, Func<TaskBase, bool> belongs)
        {
            var task = await TasksQuery(context).SingleOrDefaultAsync(t => t.Id == taskId);
            // belongs runs in memory on the loaded task. A mismatch gives the same error as a
            // missing ID.
            return task != null && belongs(task) ? task : throw new ObjectNotFoundException($"Schedule with ID \"{taskId}\" not found");
        }

        private static async Task<List<TaskBase>> UserSchedules(ReporterDbContext context, int[] ids, UserPermissionContext user)
        {
            var tasks = await TasksQuery(context).Where(t => ids.Contains(t.Id)).ToListAsync();
            // For example, if the IDs are [3, 7, 9] and 9 is not found, the error names 9. An
            // empty array loads nothing and changes nothing.
            var missing = ids.Except(tasks.Select(t => t.Id)).ToList();
            if (missing.Count > 0 || tasks.Any(t => !ScheduleTypes.Contains(t.TaskType)))
            {
                throw new ObjectNotFoundException($"Schedule with ID \"{missing.Concat(tasks.Where(t => !ScheduleTypes.Contains(t.TaskType)).Select(t => t.Id)).First()}\" not found");
            }

            // A task with neither a report container nor a folder container is checked as a
            // dashboard schedule.
            if (tasks.Any(t => !(t.TaskReporting != null ? PermissionChecker.CanChangeReportTask(user, t.TaskReporting)
                    : t.TaskReportingFolder != null ? PermissionChecker.CanChangeFolderTask(user, t.TaskReportingFolder)
                    : PermissionChecker.CanChangeDashboardTask(user, t.TaskReportingDashboard))))
            {
                throw new AccessDeniedException("You do not have permissions to change these schedules");
            }

            return tasks;
        }

        /// <summary>Hands the task to the scheduler with the trigger of its plan, or takes it off once it is deleted.</summary>
        private async Task Schedule(TaskBase task)
        {
            // CreateSchedule throws for a plan it cannot turn into a trigger, so the scheduler is
            // left unchanged.
            await _scheduler.SetTask(task, TriggerFactory.CreateSchedule(task.ScheduleSettings));
        }

        private async Task ThrowIfDeliveryNotAllowed(BaseReportSettings settings, CommonUser user)
        {
            if (NoPermissionToFoldersOrScripts(settings, user.RoleType))
            {
                throw new AccessDeniedException("Users with restricted permissions are not allowed to save reports and dashboards to folders including network shares, and execute scripts");
            }

            // File system access is tested for every user, power users included, whenever a folder
            // or a command is set. Null settings skip both checks.
            if (!string.IsNullOrWhiteSpace(settings?.OutputFolder) || !string.IsNullOrWhiteSpace(settings?.Command))
            {
                await _fileSystemAccessService.TestFileSystemAccessSettings(settings);
            }
        }

        private static bool NoPermissionToFoldersOrScripts(BaseReportSettings settings, AccessTokenRole role) =>
            !PermissionChecker.IsPower(role) && (!string.IsNullOrWhiteSpace(settings?.OutputFolder) || !string.IsNullOrWhiteSpace(settings?.Command));

        /// <summary>
        /// The JSON round trip copies matching members into the entity type. Null stays null.
        /// </summary>
        private static T EmailSetting<T>(EmailMessageSettingsInfo info) where T : EmailMessageSetting =>
            info == null ? null : JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(info));

        /// <summary>
        /// Only the recipients and the subject are copied.
        /// </summary>
        private static EmailMessageSettingsInfo EmailInfo(EmailMessageSetting setting) =>
            setting == null ? null : new EmailMessageSettingsInfo { To = setting.To, Subject = setting.Subject, Cc = setting.Cc, Bcc = setting.Bcc };

        /// <summary>
        /// The first container that has a user gives the owner. If none has one, the result is
        /// null.
        /// </summary>
        private static CommonUser Owner(TaskBase task) => task.TaskReporting?.User ?? task.TaskReportingFolder?.User ?? task.TaskReportingDashboard?.User;

        /// <summary>
        /// When no target is loaded, the task's own name is used.
        /// </summary>
        private static string TargetName(TaskBase task) =>
            task.TaskReporting?.Report?.DisplayName ?? task.TaskReportingFolder?.Folder?.Name ?? task.TaskReportingDashboard?.Dashboard?.Name ?? task.TaskName;

        /// <summary>
        /// Sessions must be loaded. No sessions gives None. Stopped counts as an error, and queued,
        /// running or stopping sessions count as processing.
        /// </summary>
        private static ScheduleStatus LastStatus(TaskBase task) => task.Sessions.OrderByDescending(s => s.StartDate).FirstOrDefault()?.Status switch
        {
            null => ScheduleStatus.None,
            ScheduleSessionStatus.Success => ScheduleStatus.Success,
            ScheduleSessionStatus.Warning => ScheduleStatus.Warning,
            ScheduleSessionStatus.Failed or ScheduleSessionStatus.FailedWithoutStart or ScheduleSessionStatus.Stopped => ScheduleStatus.Error,
            _ => ScheduleStatus.Processing
        };

        private static UserPermissionContext Context(CommonUser user) => new(user.Id, user.DisplayName, user.Sid, user.RoleType);

        /// <summary>
        /// A user marked deleted counts as not found.
        /// </summary>
        private static async Task<CommonUser> GetUser(ReporterDbContext context, int userId) =>
            await context.CommonUsers.AsNoTracking().SingleOrDefaultAsync(u => u.Id == userId && u.Deleted == null)
            ?? throw new ObjectNotFoundException($"User with ID \"{userId}\" not found");

        #endregion
    }
}
