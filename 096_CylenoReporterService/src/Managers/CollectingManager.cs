using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Scheduler.Impl;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Collectors;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// Data collection: the collecting tasks of reporter.Task (one per connected infrastructure: vSphere,
    /// Hyper-V, backup servers, vCloud) share one schedule and are started and stopped together through the
    /// scheduler; their sessions (reporter.TaskSession) give the collecting status. The other tasks' sessions
    /// form the event log, with their log lines (reporter.SessionLog) as its details.
    /// </summary>
    public class CollectingManager(IScheduler scheduler) : ICollectingManager
    {
        /// <summary>
        /// These four types make up data collection; the sessions of every other task type form the
        /// event log. LastSessions casts TaskType to CollectingObjectType by number.
        /// </summary>
        private static readonly TaskType[] CollectingTypes = [TaskType.EvteTo, TaskType.HyperV, TaskType.Backup, TaskType.VCloud];

        public async Task<CollectingStatus> GetCollectingStatus()
        {
            // Running sessions come from the scheduler's in-memory tasks, while last sessions come
            // from the database.
            var running = RunningSessions().ToList();
            var last = await LastSessions();
            // Tasks that never ran (session id 0) do not count. The highest priority wins: failed,
            // then warning, then stopped, then success.
            var worst = last.Where(s => s.SessionId != 0).OrderByDescending(s => s.StatusPriority).FirstOrDefault();
            // The earliest next run of any collecting task, or null when none is scheduled.
            var nextRuns = scheduler.Tasks.Where(t => CollectingTypes.Contains(t.TaskType) && t.NextRun.HasValue).Select(t => t.NextRun.Value.UtcDateTime).ToList();

            // Any running task makes the whole status Processing. With no sessions at all the
            // status is Success. Progress is the mean truncated to a byte, e.g. 40 and 75 give 57.
            return new CollectingStatus
            {
                Status = running.Count > 0 ? ScheduleSessionStatus.Processing : worst?.Status ?? ScheduleSessionStatus.Success,
                Progress = running.Count > 0 ? (byte)running.Average(s => s.ProgressValue) : null,
                ManuallyStart = running.Any(s => s.ManualRun),
                NextRun = nextRuns.Count > 0 ? nextRuns.Min() : null,
                TasksSuccess = last.Count(s => s.SessionId != 0 && s.Status == ScheduleSessionStatus.Success),
                TasksWarning = last.Count(s => s.Status == ScheduleSessionStatus.Warning),
                TasksFailed = last.Count(s => s.Status is ScheduleSessionStatus.Failed or ScheduleSessionStatus.FailedWithoutStart),
                TasksStopped = last.Count(s => s.Status == ScheduleSessionStatus.Stopped)
            };
        }

        public async Task<IPage<CollectingSessionInfo, object>> GetSessions(SortAndFindQuery query = null)
        {
            return await (await LastSessions()).AsQueryable().ToPageWithSelectAsync(query);
        }

        public async Task SetCollectingSchedule(SchedulePlan schedule)
        {
            await using var context = new ReporterDbContext();
            var tasks = await CollectingTasks(context).ToListAsync();
            foreach (var task in tasks)
            {
                task.ScheduleSettings = schedule;
                task.ModificationDate = DateTime.UtcNow;
            }

            // The schedule is saved before the scheduler is updated. If a SetTask call throws, the
            // remaining tasks keep their old trigger until CollectingTaskChanged applies the
            // stored schedule.
            await context.SaveChangesAsync();
            foreach (var task in tasks)
            {
                await scheduler.SetTask(task, TriggerFactory.CreateSchedule(schedule));
            }
        }

        public async Task<SchedulePlan> GetCollectingSchedule()
        {
            await using var context = new ReporterDbContext();
            // All collecting tasks share one schedule, so the task with the lowest id stands for
            // all. The result is null when there are none.
            return await CollectingTasks(context).AsNoTracking().OrderBy(t => t.Id).Select(t => t.ScheduleSettings).FirstOrDefaultAsync();
        }

        public async Task StartCollecting()
        {
            await using var context = new ReporterDbContext();
            var tasks = await CollectingTasks(context).AsNoTracking().ToListAsync();
            if (tasks.Count == 0)
            {
                throw new BadRequestException("No data collection is configured: add a server to collect data from first.");
            }

            foreach (var task in tasks)
            {
                await scheduler.RunTask(task);
            }
        }

        public async Task StopCollecting()
        {
            // Each session is only asked to cancel; this does not wait for the sessions to stop.
            foreach (var session in RunningSessions())
            {
                await session.AskCancelByUserAsync();
            }
        }

        public async Task CollectingTaskChanged()
        {
            await using var context = new ReporterDbContext();
            // Deleted tasks are read too, so they can be taken out of the scheduler.
            var tasks = await context.Tasks.AsNoTracking().Where(t => CollectingTypes.Contains(t.TaskType)).ToListAsync();
            foreach (var task in tasks)
            {
                if (task.Deleted)
                {
                    await scheduler.TryRemoveTask(task.Id);
                }
                else
                {
                    await scheduler.SetTask(task, TriggerFactory.CreateSchedule(task.ScheduleSettings));
                }
            }
        }

        public async Task UpdateBusinessView()
        {
            await using var context = new ReporterDbContext();
            await context.InvokeStoredProcedureAsync("[reporter].[SetStartBusinessViewTask]", c => c.ExecuteNonQueryAsync(),
                [new ProcedureParameter("@value", DbType.Boolean, true)]);
        }

        public async Task<IPage<JobSessionInfo, object>> GetEventLog(SortAndFindQuery query = null)
        {
            await using var context = new ReporterDbContext();
            return await (await JobSessions(context)).AsQueryable().ToPageWithSelectAsync(query);
        }

        public async Task<JobSessionInfo> GetJobSession(int id)
        {
            await using var context = new ReporterDbContext();
            // Only visible sessions of non-collecting tasks are found, so a collecting session's
            // id is not found here.
            return (await JobSessions(context, id)).SingleOrDefault()
                   ?? throw new ObjectNotFoundException(typeof(JobSessionInfo), id);
        }

        public async Task<ICollection<JobSessionDetailsInfo>> GetEventLogDetails(int id)
        {
            await using var context = new ReporterDbContext();
            // Checked first so that an id outside the event log throws instead of returning an
            // empty list.
            if ((await JobSessions(context, id)).Count == 0)
            {
                throw new ObjectNotFoundException(typeof(JobSessionInfo), id);
            }

            // The log id breaks ties between lines with the same time.
            return await context.TaskSessionLogs.AsNoTracking()
                .Where(l => l.SessionId == id)
                .OrderBy(l => l.LogDateTime).ThenBy(l => l.Id)
                .Select(l => new JobSessionDetailsInfo { SessionRecordId = l.Id, Details = l.Details, LogDateTime = l.LogDateTime })
                .ToListAsync();
        }

        public async Task<Infrastructure[]> GetInstalledInfrastructures(CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            // Matched by enum member name. An InfrastructureType with no Infrastructure member of
            // the same name becomes None and is dropped.
            return (await context.GetVisibleInfrastructures(null, cancellationToken))
                .Select(i => Enum.TryParse<Infrastructure>(((InfrastructureType)i.Id).ToString(), out var infrastructure) ? infrastructure : Infrastructure.None)
                .Where(i => i != Infrastructure.None)
                .Distinct()
                .ToArray();
        }

        public Task CheckCollectionStatusOnStart() => throw new NotSupportedException("Nothing in this build checks the collection status on start.");

        /// <summary>
        /// Orders statuses by how much they need attention, so that a sort by priority puts failures first.
        /// </summary>
        private static int StatusPriority(ScheduleSessionStatus status) => status switch
        {
            ScheduleSessionStatus.Failed or ScheduleSessionStatus.FailedWithoutStart => 4,
            ScheduleSessionStatus.Warning => 3,
            ScheduleSessionStatus.Stopped => 2,
            ScheduleSessionStatus.Success => 1,
            _ => 0
        };

        private static IQueryable<TaskBase> CollectingTasks(ReporterDbContext context) =>
            context.Tasks.Where(t => !t.Deleted && CollectingTypes.Contains(t.TaskType));

        private IEnumerable<IScheduleTaskSession> RunningSessions() =>
            scheduler.Tasks.Where(t => CollectingTypes.Contains(t.TaskType) && t.ExecutingSession != null).Select(t => t.ExecutingSession);

        /// <summary>Each collecting task with its last session (none yet: session id 0).</summary>
        private static async Task<List<CollectingSessionInfo>> LastSessions()
        {
            await using var context = new ReporterDbContext();
            // The last session is the one with the highest id.
            var rows = await CollectingTasks(context).AsNoTracking()
                .Select(t => new { Task = t, Session = t.Sessions.OrderByDescending(s => s.Id).FirstOrDefault() })
                .ToListAsync();
            return rows.Select(r => new CollectingSessionInfo
            {
                SessionId = r.Session == null ? 0 : r.Session.Id,
                TaskId = r.Task.Id,
                Name = r.Task.TaskName,
                Status = r.Session?.Status ?? ScheduleSessionStatus.Success,
                StatusPriority = r.Session == null ? 0 : StatusPriority(r.Session.Status),
                Modified = r.Task.ModificationDate,
                LastRun = r.Session?.StartDate,
                CollectingType = (CollectingObjectType)(int)r.Task.TaskType
            }).ToList();
        }

        private static async Task<List<JobSessionInfo>> JobSessions(ReporterDbContext context, int? id = null)
        {
            var sessions = context.TaskSessions.AsNoTracking().Where(s => s.Visible && !CollectingTypes.Contains(s.Task.TaskType));
            if (id.HasValue)
            {
                sessions = sessions.Where(s => s.Id == id.Value);
            }

            // Projected in the database first, because StatusPriority is a C# method and runs only
            // after loading.
            return (await sessions.Select(s => new { s.Id, s.Task.TaskName, s.Task.TaskType, s.Status, s.StartDate, s.EndDate }).ToListAsync())
                .Select(s => new JobSessionInfo
                {
                    JobSessionId = s.Id,
                    Name = s.TaskName,
                    Type = (SessionsTaskTypes)(int)s.TaskType,
                    Status = s.Status,
                    StatusPriority = StatusPriority(s.Status),
                    Start = s.StartDate,
                    End = s.EndDate
                }).ToList();
        }
    }
}
