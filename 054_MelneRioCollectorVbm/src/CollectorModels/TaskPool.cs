/*
 * Keeps the collector's in-memory set of tasks keyed by id, mirrored from task rows in the
 * collector database. Start clears the set and marks temporary rows as removed. It then rebuilds a
 * task for each remaining row through CreateTask and starts a timer that runs Maintenance at once
 * and then at a fixed interval. Deploy and Remove write the row first and then change the
 * in-memory set, and both raise TaskAdded or TaskRemoved on a thread-pool task. Maintenance
 * retires tasks past the retention period and deletes the rows and records of removed tasks, while
 * _maintenanceLock keeps passes from overlapping and lets Stop wait for a running one.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Serilog;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Tasks;
using MelneRio.Enums;
using MelneRio.Net;
using SelvoVio;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    public class TaskPool : ITaskPool
    {
        /// <summary>
        /// Live task objects keyed by task id; Start, Deploy, Remove, Dispose and the timer-driven
        /// Maintenance all write it, and Maintenance runs on the thread pool alongside the others,
        /// hence the concurrent dictionary.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, TaskBase> _tasks = new();
        /// <summary>
        /// Holds a single slot: Maintenance takes it without waiting and skips the pass if it is
        /// held, and Stop takes and releases it to wait out a pass in progress.
        /// </summary>
        private readonly SemaphoreSlim _maintenanceLock = new(1);
        private Timer _maintenanceTimer;
        /// <summary>
        /// Recreated on each Start; the timer callback reads its token at every tick, and Stop
        /// cancels it.
        /// </summary>
        private CancellationTokenSource _maintenanceCancelSource;

        public TaskPool(VbmCollector collector, ILogger log)
        {
            Collector = collector;
            Log = log.ForSourceContext(nameof(TaskPool));
        }

        private ILogger Log { get; }
        private VbmCollector Collector { get; }
        public event TaskAddedDelegate TaskAdded;
        public event TaskRemovedDelegate TaskRemoved;

        public void Start()
        {
            using var logOp = Log.Operation();

            try
            {
                _maintenanceCancelSource?.Dispose();
                _maintenanceCancelSource = new CancellationTokenSource();
                // Created with both due time and period infinite, so it stays idle until the
                // Change call below; the callback receives this pool as its state and hands
                // Maintenance to the thread pool.
                _maintenanceTimer = new Timer(
                    arg => Task.Run(async () =>
                    {
                        var pool = (TaskPool)arg;
                        await pool.Maintenance(pool._maintenanceCancelSource.Token);
                    }),
                    this, Timeout.Infinite, Timeout.Infinite);
                // A zero due time runs the first maintenance pass at once, later passes follow
                // every configured interval, and a pass still running when the next tick comes
                // makes that tick skip.
                _maintenanceTimer.Change(TimeSpan.Zero, MonitorServiceSettings.CollectorVbmTaskMaintenanceIntervalSec.ToTimeSpan());

                using (var dbContext = new CollectorDbContext(Collector.Config, Log))
                {
                    // Remove temporary tasks
                    _tasks.Clear();
                    // Temporary tasks do not outlive a restart: each one not yet removed is marked
                    // Removed here, so the load below leaves it out and Maintenance later deletes
                    // its rows.
                    var tasks = dbContext.Tasks
                        .Where(t => !t.Removed && t.Temporary)
                        .ToList();
                    if (tasks.Count > 0)
                    {
                        Log.Information("Removed {count} temporary tasks", tasks.Count);
                        foreach (var t in tasks)
                        {
                            t.Removed = true;
                        }
                        dbContext.Tasks.UpdateRange(tasks);
                        dbContext.SaveChanges();
                    }

                    // Load tasks
                    var dbTasks = dbContext.Tasks
                        .Where(t => t.Removed == false)
                        .ToList();
                    Log.Information("Tasks to load: {count}", dbTasks.Count);
                    foreach (var dbTask in dbTasks)
                    {
                        try
                        {
                            // A row that cannot be turned into a task, such as one whose type
                            // CreateTask does not know, is logged and skipped so the remaining
                            // rows still load.
                            _tasks[dbTask.TaskId] = CreateTask(dbTask);
                        }
                        catch (Exception ex)
                        {
                            Log.Warn(ex, string.Empty);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as a database error, is logged and rethrown to the
                // caller.
                Log.Error(ex);
                throw;
            }
        }

        public void Stop()
        {
            using var logOp = Log.Operation();

            try
            {
                // The timer is disposed first so no new pass is queued, then the running pass is
                // asked to cancel.
                Log.SuppressException(() => { _maintenanceTimer?.Dispose(); });
                _maintenanceCancelSource?.Cancel();
                // Taking and at once releasing the lock blocks until a maintenance pass in
                // progress has finished, so the loop below does not run while Maintenance is still
                // removing tasks.
                _maintenanceLock.Wait();
                _maintenanceLock.Release();

                // Tasks stay in the dictionary after Stop; each Stop call is wrapped separately in
                // SuppressException.
                foreach (var task in _tasks.Values)
                {
                    Log.SuppressException(() => task.Stop());
                }
            }
            catch (Exception ex)
            {
                Log.FunctionError(ex);
                throw;
            }
        }

        public bool Contains(Guid id)
        {
            return _tasks.ContainsKey(id);
        }

        /// <summary>
        /// Returns the live task for the id; an unknown id raises an HResultException with
        /// NOT_FOUND, which is logged with the id and rethrown.
        /// </summary>
        public ITask At(Guid id)
        {
            try
            {
                if (_tasks.TryGetValue(id, out var task))
                {
                    return task;
                }

                throw new HResultException($"Task[{id}] not found", ErrorCode.NOT_FOUND);
            }
            catch (Exception ex)
            {
                Log.FunctionError(ex, $"Id: '{id}'");
                throw;
            }
        }

        /// <summary>
        /// Forwards to the five-argument overload with no deployment data.
        /// </summary>
        public ITask Deploy(string resource, Guid hostId, Guid userId, ETaskFeature feature)
        {
            return Deploy(resource, hostId, userId, feature, null);
        }

        /// <summary>
        /// The overloads taking a group object, or only deployment data, are not supported and
        /// always throw.
        /// </summary>
        public ITask Deploy(string resource, Guid host, Guid user, object group, ETaskFeature feature)
        {
            throw new NotSupportedException();
        }

        public ITask Deploy(IDeploymentData srcData)
        {
            throw new NotSupportedException();
        }

        public ITask Deploy(string resource, Guid host, Guid user, object group, ETaskFeature feature,
            IDeploymentData data)
        {
            throw new NotSupportedException();
        }

        public ITask Deploy(string resource, Guid hostId, Guid userId, ETaskFeature feature, IDeploymentData data)
        {
            using var logOp = Log.Operation($"Resource: '{resource}'; HostId: '{hostId}'; UserId: {userId}");

            try
            {
                // Both pool lookups happen before the resource is parsed, so an unknown host or
                // user fails with whatever its pool raises before the resource is checked.
                var host = Collector.HostPool[hostId];
                var user = Collector.UserPool[userId];

                // Parsing ignores case, so "general" becomes ResourceType.General; a name that is
                // not in ResourceType raises INVALID_ARG.
                if (!Enum.TryParse(resource, true, out ResourceType resourceType))
                {
                    throw new HResultException("Invalid resource: " + resource, ErrorCode.INVALID_ARG);
                }

                Log.Information("Resource: '{resourceType}'; Host[{hostId}]: '{hostName}'; User[{userId}]: '{userName}'",
                    resourceType, hostId, host.Name, userId, user.Name);

                // LastUseTime starts at now, the value Maintenance compares with its retention
                // cutoff; Temporary comes from the feature flags, and the next Start retires rows
                // that have it.
                var dbTask = new DbTask
                {
                    TaskId = Guid.NewGuid(),
                    TaskType = resourceType,
                    TaskName = resourceType.ToString(),
                    HostId = host.Id,
                    UserId = user.Id,
                    LastUseTime = DateTimeOffset.Now,
                    Temporary = feature.HasFlag(ETaskFeature.Temporary)
                };
                using (var dbContext = new CollectorDbContext(Collector.Config, Log))
                {
                    dbContext.Tasks.Add(dbTask);
                    dbContext.SaveChanges();
                }

                // CreateTask adds the task to the pool and raises TaskAdded before it is returned.
                return CreateTask(dbTask);
            }
            catch (Exception ex)
            {
                Log.FunctionError(ex);
                throw;
            }
        }

        /// <summary>
        /// ConcurrentDictionary.Values is a snapshot, so tasks added or removed later do not change
        /// an enumeration already under way.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _tasks.Values.GetEnumerator();
        }

        /// <summary>
        /// The database row is marked removed before the live task is dropped, so an id with no row
        /// throws NOT_FOUND and leaves the pool untouched, while an id with a row but no live task
        /// is still marked and still raises TaskRemoved.
        /// </summary>
        public void Remove(Guid id)
        {
            using var logOp = Log.Operation($"Id: {id}");

            try
            {
                // Find task in a DB and mark it as removed
                DbTask dbTask;
                using (var dbContext = new CollectorDbContext(Collector.Config, Log))
                {
                    dbTask = dbContext.Tasks.FirstOrDefault(t => t.TaskId == id)
                        ?? throw new HResultException($"Task[{id}] not found", ErrorCode.NOT_FOUND);
                    dbTask.Removed = true;
                    dbContext.Tasks.Update(dbTask);
                    dbContext.SaveChanges();
                }

                // Remove task instance
                if (_tasks.TryRemove(id, out var task))
                {
                    Log.SuppressException(() => task.Stop());
                }

                // Sets the operation's finish text to name the removed task.
                logOp.FinishOperationText = $"Task[{id}] {dbTask.TaskName} removed";

                // Fire event
                var taskRemovedEvent = TaskRemoved;
                // The handler list is copied to a local first, so a concurrent unsubscribe cannot
                // leave it null between the check and the call; handlers run on the thread pool,
                // and Remove does not wait for them.
                if (taskRemovedEvent != null)
                {
                    Task.Run(() => Log.SuppressException(() => taskRemovedEvent.Invoke(id))).Forget(Log);
                }
            }
            catch (Exception ex)
            {
                Log.FunctionError(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the task object for a row's type, stores it under the row's id and replaces any
        /// object already there, then raises TaskAdded without waiting for handlers. Only About and
        /// General are known; any other type throws InvalidOperationException, which Start catches
        /// per row and Deploy logs and rethrows.
        /// </summary>
        private TaskBase CreateTask(DbTask dbTask)
        {
            ArgumentNullException.ThrowIfNull(dbTask);

            TaskBase task = dbTask.TaskType switch
            {
                ResourceType.About => new TaskAbout(dbTask.TaskId, Collector),
                ResourceType.General => new TaskGeneral(dbTask.TaskId, Collector),
                _ => throw new InvalidOperationException($"Unknown task type: {dbTask.TaskType} {dbTask.TaskName}")
            };

            _tasks[dbTask.TaskId] = task;

            // Fire event
            var taskAddedEvent = TaskAdded;
            if (taskAddedEvent != null)
            {
                Task.Run(() => Log.SuppressException(() => taskAddedEvent.Invoke(dbTask.TaskId)));
            }

            return task;
        }

        /// <summary>
        /// Runs one cleanup pass. It retires tasks past the retention period and deletes hosts and
        /// users that have no tasks and are past it too. It then deletes the records, collections
        /// and rows of every removed task. Errors are logged and not rethrown, since the timer
        /// callback discards the task it starts and nothing awaits it.
        /// </summary>
        private async Task Maintenance(CancellationToken cancel)
        {
            // Make sure we do not execute 2 queries at the same time
            if (!_maintenanceLock.Wait(0, CancellationToken.None))
            {
                // Returning here, before the try, keeps the finally block from releasing a lock
                // this pass never took.
                return;
            }

            using var logOp = Log.Operation();

            var totalRemovedRecords = 0;

            // Remove data and DB tasks older than the retention period
            try
            {
                await using var dbContext = new CollectorDbContext(Collector.Config, Log);
                
                // Cutoff for staleness: with a 30-day retention period, anything last used more
                // than 30 days before now counts as old.
                var date = DateTimeOffset.Now - TimeSpan.FromDays(MonitorServiceSettings.CollectorVbmDbRetentionPeriodDays);
                var pastTasks = await dbContext.Tasks
                    .Where(t => !t.Removed && t.LastUseTime < date)
                    .ToListAsync(cancel);
                if (pastTasks.Count > 0)
                {
                    Log.Information("Removing {count} old tasks", pastTasks.Count);
                    foreach (var t in pastTasks)
                    {
                        t.Removed = true;
                    }
                    dbContext.Tasks.UpdateRange(pastTasks);
                    await dbContext.SaveChangesAsync(cancel);

                    // Live tasks are dropped only after the Removed flags are saved; each one is
                    // then stopped and its id announced on its own background task.
                    foreach (var t in pastTasks)
                    {
                        if (_tasks.TryRemove(t.TaskId, out var task))
                        {
                            Log.SuppressException(() => task.Stop());
                        }

                        var taskRemovedEvent = TaskRemoved;
                        if (taskRemovedEvent != null)
                        {
                            var id = t.TaskId;
                            Task.Run(() => Log.SuppressException(() => taskRemovedEvent.Invoke(id))).Forget(Log);
                        }
                    }
                }

                // Hosts and users are deleted only when no task rows reference them and they too
                // are older than the cutoff.
                var unusedHosts = dbContext.Hosts
                    .Where(h => !h.Tasks.Any() && h.LastUseTime < date)
                    .ToList();
                if (unusedHosts.Count > 0)
                {
                    Log.Information("Removing {count} old hosts", unusedHosts.Count);
                    dbContext.Hosts.RemoveRange(unusedHosts);
                    await dbContext.SaveChangesAsync(cancel);
                }

                var unusedUsers = dbContext.Users
                    .Where(u => !u.Tasks.Any() && u.LastUseTime < date)
                    .ToList();
                if (unusedUsers.Count > 0)
                {
                    Log.Information("Removing {count} old users", unusedUsers.Count);
                    dbContext.Users.RemoveRange(unusedUsers);
                    await dbContext.SaveChangesAsync(cancel);
                }

                // Removed tasks include those marked by Start, by Remove and by the step above.
                var removedTasks = await dbContext.Tasks
                    .Where(t => t.Removed)
                    .ToListAsync(cancel);
                var removedTaskIds = removedTasks.Select(t => t.TaskId);

                var removedCollections = await dbContext.Collections
                    .Where(c => removedTaskIds.Contains(c.TaskId))
                    .ToListAsync(cancel);

                var batchSize = MonitorServiceSettings.BulkDeleteBatchSize;

                // Delete records from database in batches to prevent long running transactions

                foreach (var collection in removedCollections)
                {
                    int rowsDeleted;

                    // Each pass deletes at most batchSize records of one collection, and the loop
                    // ends on the first pass that deletes none; with a batch size of 1000 and 2500
                    // records that is 1000, 1000, 500, then 0, four deletes and three checkpoints.
                    do
                    {
                        // EF bulk deletion support has limited support for Database.CommandTimeout (bug?)
                        // To keep things simple, delete a maximum number of records that can be
                        // deleted within the base timeout value.
                        rowsDeleted = await dbContext.Records
                            .Where(r => r.CollectionId == collection.CollectionId)
                            .Take(batchSize)
                            .ExecuteDeleteAsync(cancel);

                        totalRemovedRecords += rowsDeleted;

                        // 'Lazy' checkpoint, if needed
                        if (rowsDeleted > 0)
                        {
                            // CHECKPOINT is sent as raw SQL after each batch that deleted rows,
                            // never after the final empty one.
                            await dbContext.Database.ExecuteSqlRawAsync("CHECKPOINT", cancel);
                        }
                    } while (rowsDeleted != 0);
                }

                // Task and collection rows go only after all their records are gone; a cancelled
                // or failed pass leaves them marked, and the next pass finds them again.
                dbContext.Tasks.RemoveRange(removedTasks);
                dbContext.Collections.RemoveRange(removedCollections);
                await dbContext.SaveChangesAsync(cancel);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            finally
            {
                _maintenanceLock.Release();

                // Logging must happen *after* the _maintenanceLock.Release() to prevent possible deadlocks and race conditions.
                if (totalRemovedRecords > 0)
                {
                    Log.Information("Removed {count} records", totalRemovedRecords);
                }
            }
        }

        #region IObject members
        /// <summary>
        /// Identity and name are not supported and throw; the target type is always the Other
        /// value.
        /// </summary>
        public Guid Uid => throw new NotSupportedException();
        string IDeploymentTarget.Name => throw new NotSupportedException();
        public EDeploymentTarget TargetType => EDeploymentTarget.DeploymentTarget_Other;

        public object Deploy(object resource, IDeploymentData data)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Removes and disposes each live task, with each disposal wrapped on its own so the loop
        /// goes on to the rest; the database is not touched.
        /// </summary>
        public void Dispose()
        {
            Log.FunctionInfo(string.Empty);

            foreach (var id in _tasks.Keys)
            {
                if (_tasks.TryRemove(id, out var task))
                {
                    Log.SuppressException(() => task.Dispose());
                }
            }
        }
        #endregion
    }
}
