/*
 * Stores and queries execution logs for tasks, task sessions, jobs, job sessions and job session
 * events in the caching service database. Incoming log states are turned into entities by one
 * shared AutoMapper instance, built on first use. Each entity is then handed, with this
 * repository's context, to the delayed saver. Reads project entities straight into DTOs on
 * untracked queries and page them with the sort-and-find extensions. CancelUnfinishedJobs closes
 * out every open record, marks it canceled, adds one error event per open job session and commits
 * everything in a single save.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.DTO;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;
using Cyleno.Reporter.CachingService.Repository.Entity.EventLog;
using Cyleno.Reporter.CachingService.Repository.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.CachingService.Repository.Repositories;

#nullable enable

internal class EventLogRepository : RepositoryBase<CachingServiceDbContext>, IEventLogRepository
{
    /// <summary>
    /// InitMapper runs once on first access. ExecutionAndPublication lets only one thread build the
    /// configuration, and every repository instance then shares the same mapper.
    /// </summary>
    private static readonly Lazy<IMapper> LazyMapper = new(InitMapper, LazyThreadSafetyMode.ExecutionAndPublication);

    private DelayedLogSaver _delayedLogSaver;
    private ILogger<EventLogRepository> _logger;

    public EventLogRepository
    (
        CachingServiceDbContext dbContext,
        DelayedLogSaver delayedLogSaver,
        ILogger<EventLogRepository> logger
    )
        : base(dbContext)
    {
        _delayedLogSaver = delayedLogSaver;
        _logger = logger;
    }

    /// <summary>
    /// Every record closed here gets the same timestamp. The loops change entities that EF Core
    /// tracks as they stream in, and nothing reaches the database until the single SaveChangesAsync
    /// at the end. Cancelling before that point leaves the stored data unchanged.
    /// </summary>
    public async Task CancelUnfinishedJobs(string message, CancellationToken cancellationToken)
    {
        var currentTime = DateTime.UtcNow;

        // Tasks and jobs count as unfinished when Status is not Finished. Task and job sessions
        // count as unfinished when Result is still None.
        var unfinishedTasks = DbContext.Set<TaskEntity>().Where(x => x.Status != EExecutionStatus.Finished);
        await foreach (var task in unfinishedTasks.AsAsyncEnumerable().WithCancellation(cancellationToken))
        {
            task.Status = EExecutionStatus.Finished;
            task.Result = EExecutionResult.Canceled;
            // A start time that is already set is kept. The close time is filled in only for
            // records that never started, so each closed record has both a start and an end.
            if (task.StartTime == null)
            {
                task.StartTime = currentTime;
            }
            task.EndTime = currentTime;

            _logger.LogInformation("Finalize task '{Name}'({Id}) by service restart", task.Name, task.TaskId);
        }

        var unfinishedTasksSessions = DbContext.Set<TaskSessionEntity>().Where(x => x.Result == EExecutionResult.None);
        await foreach (var taskSession in unfinishedTasksSessions.AsAsyncEnumerable().WithCancellation(cancellationToken))
        {
            taskSession.Result = EExecutionResult.Canceled;
            taskSession.EndTime = currentTime;
        }

        var unfinishedJobs = DbContext.Set<JobEntity>().Where(x => x.Status != EExecutionStatus.Finished);
        await foreach (var job in unfinishedJobs.AsAsyncEnumerable().WithCancellation(cancellationToken))
        {
            job.Status = EExecutionStatus.Finished;
            job.Result = EExecutionResult.Canceled;
            if (job.StartTime == null)
            {
                job.StartTime = currentTime;
            }
            job.EndTime = currentTime;
        }

        var unfinishedJobSessions = DbContext.Set<JobSessionEntity>().Where(x => x.Result == EExecutionResult.None);
        var events = new List<JobSessionEventEntity>();
        await foreach (var jobSession in unfinishedJobSessions.AsAsyncEnumerable().WithCancellation(cancellationToken))
        {
            jobSession.Result = EExecutionResult.Canceled;
            jobSession.EndTime = currentTime;
            // The new event is linked by both the foreign key and the navigation property. Order
            // is int.MaxValue, so when sorted by Order the event comes at or after every other
            // event of that session.
            events.Add(new JobSessionEventEntity()
            {
                JobSessionId = jobSession.JobSessionId,
                JobSession = jobSession,
                Order = int.MaxValue,
                LogTime = currentTime,
                Severity = EEventSeverity.Error,
                Details = message
            });
        }

        // The events are added only after the loop has finished streaming the sessions. If no job
        // session was open, the list is empty and nothing is added.
        await DbContext.AddRangeAsync(events);

        // One save commits the task, session, job and job session updates together with the new
        // events.
        await DbContext.SaveChangesAsync(cancellationToken);
    }

    public async Task<IPage<TaskSessionDTO>> GetTaskSessionsAsync(SortAndFindQuery query, CancellationToken cancellationToken)
    {
        // Status, Result, StartTime and EndTime come from the parent task, not from the session
        // row. Each enum cast converts by numeric value.
        var taskSessions = DbContext.Set<TaskSessionEntity>()
            .AsNoTracking()
            .Include(ts => ts.Task)
            .Select
            (
                ts => new TaskSessionDTO()
                {
                    TaskSessionId = ts.TaskSessionId,
                    TaskName = ts.Task.Name,
                    TaskType = (TaskTypeDTO)ts.Task.Type,
                    Status = (SessionStatusDTO)ts.Task.Status,
                    Result = (SessionResultDTO)ts.Task.Result,
                    StartTime = ts.Task.StartTime,
                    EndTime = ts.Task.EndTime
                }
            );

        // ToPageAsync applies the query's sorting, searching and paging to the projected DTO
        // query.
        return await taskSessions.ToPageAsync(query, cancellationToken);
    }

    public async Task<IPage<JobSessionDTO>> GetJobSessionAsync(Guid taskSessionId, SortAndFindQuery query, CancellationToken cancellationToken)
    {
        var jobSessions = DbContext.Set<JobSessionEntity>()
            .AsNoTracking()
            .Include(js => js.Job)
            .Where(x => x.Job.TaskSessionId == taskSessionId)
            .Select
            (
                js => new JobSessionDTO()
                {
                    JobSessionId = js.JobSessionId,
                    TaskSessionId = js.Job.TaskSessionId,
                    JobName = js.Job.JobName,
                    Status = (SessionStatusDTO)js.Job.Status,
                    Result = (SessionResultDTO)js.Job.Result,
                    StartTime = js.Job.StartTime,
                    EndTime = js.Job.EndTime
                }
            );

        // Like the task session list, status, result and times come from the parent job rather
        // than from the job session row.
        return await jobSessions.ToPageAsync(query, cancellationToken);
    }

    public async Task<IPage<JobSessionDetailsDTO>> GetJobSessionDetailsAsync(Guid taskSessionId, Guid jobSessionId, SortAndFindQuery query, CancellationToken cancellationToken)
    {
        var events = DbContext.Set<JobSessionEventEntity>()
            .AsNoTracking()
            .Include(e => e.JobSession)
            .ThenInclude(js => js.Job)
            .Where(e => e.JobSessionId == jobSessionId && e.JobSession.Job.TaskSessionId == taskSessionId)
            .Select
            (
                e => new JobSessionDetailsDTO()
                {
                    EventId = e.EventId,
                    JobSessionId = e.JobSessionId,
                    Order = e.Order,
                    Severity = (EventSeverityDTO)e.Severity,
                    Details = e.Details,
                    EventTime = e.LogTime
                }
            );

        return await events.ToPageAsync(query, cancellationToken);
    }

    /// <summary>
    /// The runtime type of logState selects the entity type, and InitMapper defines a map for each
    /// of these pairs. Any other state type throws ArgumentOutOfRangeException, and nothing is
    /// saved.
    /// </summary>
    public async Task WriteLogStateAsync(ILogState logState, CancellationToken cancellationToken)
    {
        switch (logState)
        {
            case TaskState state:
                await InternalWriteLogStateAsync<TaskState, TaskEntity>(state, cancellationToken);
                break;
            case TaskSessionState state:
                await InternalWriteLogStateAsync<TaskSessionState, TaskSessionEntity>(state, cancellationToken);
                break;
            case JobState state:
                await InternalWriteLogStateAsync<JobState, JobEntity>(state, cancellationToken);
                break;
            case JobSessionState state:
                await InternalWriteLogStateAsync<JobSessionState, JobSessionEntity>(state, cancellationToken);
                break;
            case JobSessionEvent @event:
                await InternalWriteLogStateAsync<JobSessionEvent, JobSessionEventEntity>(@event, cancellationToken);
                break;
            default:
                throw new ArgumentOutOfRangeException($"Failed to write the log message. Unknown log type {logState.GetType().Name}.");
        }
    }

    /// <summary>
    /// The ILogEntity constraint lets the entity be passed to the delayed saver. Whether the save
    /// happens now or is retried later is decided there, using this repository's DbContext.
    /// </summary>
    private async Task InternalWriteLogStateAsync<TState, TEntity>(TState logState, CancellationToken cancellationToken) where TEntity : class, ILogEntity
    {
        var entity = LazyMapper.Value.Map<TEntity>(logState);

        await _delayedLogSaver.SaveWithRetryIfNeeded(entity, DbContext, cancellationToken);
    }

    /// <summary>
    /// Maps are declared in both directions for all five state and entity pairs, but this class
    /// only uses the state-to-entity direction. AutoMapper matches members by name.
    /// </summary>
    private static IMapper InitMapper()
    {
        var cfg = new MapperConfiguration(cfg =>
        {
            cfg.CreateMap<TaskState, TaskEntity>();
            cfg.CreateMap<TaskSessionState, TaskSessionEntity>();
            cfg.CreateMap<JobState, JobEntity>();
            cfg.CreateMap<JobSessionState, JobSessionEntity>();
            cfg.CreateMap<JobSessionEvent, JobSessionEventEntity>();

            cfg.CreateMap<TaskEntity, TaskState>();
            cfg.CreateMap<TaskSessionEntity, TaskSessionState>();
            cfg.CreateMap<JobEntity, JobState>();
            cfg.CreateMap<JobSessionEntity, JobSessionState>();
            cfg.CreateMap<JobSessionEventEntity, JobSessionEvent>();
        });

        return cfg.CreateMapper();
    }
}
