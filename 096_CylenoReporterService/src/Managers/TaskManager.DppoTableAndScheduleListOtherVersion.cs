/*
 * Creates or updates the scheduler task that refreshes data on a schedule read from a
 * configuration string, and returns a paged list of schedules a user may see. The refresh method
 * turns the setting into a schedule plan, enables it only when an active external-app
 * authorization exists, then upserts the task. The listing method loads schedules filtered by the
 * user's permissions, appends one fixed entry, and hands the combined list to the sort-and-find
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Shared.Infos.Scheduling;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.Permissions.Abstractions.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Manager;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Realization;
using Cyleno.Reporter.Entities.VSPCTenants;
using SelvoVio;
using Serilog;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class TaskManager : ITaskManager, IDisposable
    {
        /// <summary>
        /// Checks the setting in order: empty gives a disabled no-schedule plan, a time of day
        /// gives a daily plan, "/N" with N above zero gives a periodic plan, and anything else is
        /// parsed as a JSON plan; if that parse fails, it throws.
        /// </summary>
        public static async Task DppoUpdateTableTask(ReporterDbContext context)
        {
            using var operation = Log.Operation();

            // The plan is enabled only when at least one external-app authorization row has no
            // delete time.
            bool enabled = await context.ExtAppAuth.AsNoTracking().AnyAsync(e => e.DeleteTime == null);

            // SingleOrDefaultAsync throws if more than one non-deleted scheduler-manager task
            // exists.
            var task = await context.Tasks.SingleOrDefaultAsync(e => !e.Deleted && e.TaskType == TaskType.SchedulerManager);

            task ??= new TaskBase
            {
                CreatedDate = DateTime.UtcNow,
                ModificationDate = DateTime.UtcNow,
                TaskType = TaskType.SchedulerManager,
                TaskName = "Threat Center refresh data scheduling"
            };
            SchedulePlan plan = null;
            // An empty setting disables the task whatever the authorization state is.
            if (ReporterSettings.JobDppoRefreshDataSchedule.IsEmpty())
            {
                task.ScheduleSettings = new SchedulePlan { ScheduleType = ScheduleType.NoSchedule, Disabled = true };

            }
            else if (TimeSpan.TryParse(ReporterSettings.JobDppoRefreshDataSchedule, out var specificTime))
            {
                // For "02:30", the start is today's local date at 02:30, converted to UTC, and it
                // runs on all seven weekdays.
                task.ScheduleSettings = new SchedulePlan
                {
                    StartTime = (DateTime.Now.Date + specificTime).ToUniversalTime(), // SelectTime is based on local time
                    ScheduleType = ScheduleType.Daily,
                    Daily = new SchedulePlanDaily { DaysOfWeek = Enum.GetValues<DayOfWeek>() },
                    Disabled = !enabled
                };
            }
            else if (ReporterSettings.JobDppoRefreshDataSchedule.StartsWith("/")
                && int.TryParse(ReporterSettings.JobDppoRefreshDataSchedule.Substring(1), out var selectInterval)
                && selectInterval > 0)
            {
                // For "/15", the task runs 15 minutes after the previous job. "/0" and "/abc" fail
                // these checks and go on to the JSON parse.
                task.ScheduleSettings = new SchedulePlan
                {
                    ScheduleType = ScheduleType.AfterJob,
                    Periodically = new SchedulePlanPeriodical
                    {
                        Interval = ScheduleIntervalType.Minutes,
                        Period = selectInterval
                    },
                    Disabled = !enabled
                };
            }
            else
            {
                if (JsonExtensions.TryDeserializeJson(
                    ReporterSettings.JobDppoRefreshDataSchedule,
                    ref plan) && plan != null)
                {
                    // The setting's own Disabled flag is replaced by the authorization check.
                    plan.Disabled = !enabled;
                    task.ScheduleSettings = plan;
                }
                else
                {
                    // The exception is thrown before saving, so the stored task is left unchanged.
                    throw new Shared.Exceptions.InvalidServiceParameterException(
                        nameof(ReporterSettings.JobDppoRefreshDataSchedule),
                        new InvalidOperationException($"Failed to parse {ReporterSettings.JobDppoRefreshDataSchedule}"));
                }
            }

            // The task is upserted, so a newly built task is added and an existing one is updated.
            await context.AddOrUpdateAsync(task);
            await context.SaveChangesAsync();
        }

        public async Task<IPage<CommonScheduleInfo, object>> GetScheduleTasks(int userId, SortAndFindQuery query)
        {
                await using var context = new ReporterDbContext();
                Cyleno.Reporter.Permissions.UserPermissionContext permissions = await PermissionManager.GetAllUserPermissions(userId);

                List<CommonScheduleInfo> availableGeneralSchedules;
                // Users who have this view-any permission get every schedule, because null means
                // no user filter. Everyone else gets only the schedules tied to their user id.
                if (permissions.HasApplicationPermission(Platform.Office365,UserAction.ViewAny))
                {
                    availableGeneralSchedules = await context.GetAvailableScheduleInfos(null).ToListAsync();
                }
                else
                {
                    availableGeneralSchedules = await context.GetAvailableScheduleInfos(permissions.UserId).ToListAsync();
                }

                // This fixed entry is added for every caller, whatever their permissions are.
                var additionalSchedules = new List<CommonScheduleInfo>
            {
                new SecurityScheduleInfo{ EntityName = "Update Ransomware Activity Periodically", Type = "Updates", IsEnabled = true, ObjectId = 34, ScheduleBrief = "Interval"},
            };

                var allSchedules = availableGeneralSchedules.Concat(additionalSchedules).ToList();
                // The permission context is passed as filter data so the sort-and-find step can
                // use it.
                object[] searchFilterData = [permissions];

                // Sorting, filtering and paging happen in memory over the combined, already loaded
                // list.
                return await SortAndFindManager.GetPagedList(allSchedules, query, searchFilterData);
            
        }
    }
}
