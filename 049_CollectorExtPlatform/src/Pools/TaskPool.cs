/*
 * Keeps the in-memory registry of collection tasks backed by DbTask rows, building a concrete
 * TaskBase for each row from its resource type and platform id. Start prunes expired tasks, then
 * hosts and users left without tasks, and reloads the remaining rows. Deploy resolves the host,
 * user and platform, stores a new row and builds its task. Remove deletes the row first and then
 * stops the in-memory task. Every task built here receives the same static semaphore, and
 * TaskAdded and TaskRemoved are raised on thread-pool threads with handler exceptions suppressed.
 */
using Collector.ExtPlatform.AwsInfo.Exceptions;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Tasks;
using Collector.ExtPlatform.VbrInfo;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Collector;
using MelneRio.Collector.Foundation.Connector;
using SelvoVio;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Pools
{
    public class TaskPool : ITaskPool
    {
        /// <summary>
        /// CreateTaskInstance compares these ids case-insensitively after trimming braces from the
        /// stored id. FindPlatformId compares only NutanixPlatformId, case-insensitively and
        /// without trimming.
        /// </summary>
        private const string NutanixPlatformId = "799a5a3e-ae1e-4eaf-86eb-8a9acc2670e2";
        private const string AzurePlatformId = "89622f35-9e48-424b-9d52-a74dc03b65c2";
        private const string AwsPlatformId = "9a8806c7-85c8-4ecd-8eea-f6fde055e802";
        private const string GooglePlatformId = "30d473aa-1164-4842-959a-c80a776f8cb6";

        private readonly CollectorExtPlatform _collector;
        private readonly CollectorConfig _config;
        private ILogger Log { get; }

        /// <summary>
        /// The field is static, so every TaskPool in the process hands this same semaphore, sized
        /// by MonitorServiceSettings.CollectorRestParallelTasks, to each task it builds.
        /// </summary>
        private static readonly Lazy<SemaphoreSlim> LasyTaskSemaphore = new(new SemaphoreSlim(MonitorServiceSettings.CollectorRestParallelTasks));
        /// <summary>
        /// Keyed by TaskId. CreateTaskInstance writes entries, and Remove and Dispose take them
        /// out.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, TaskBase> _tasks = new();
        public TaskPool(CollectorExtPlatform collector, CollectorConfig config, ILogger log)
        {
            _collector = collector;
            _config = config;
            Log = log.ForSourceContext(nameof(TaskPool));
        }
        public void Start()
        {
            using var operation = Log.Operation();
            try
            {
                using var dbContext = new CollectorDbContext(_config, Log);
                // The registry is emptied before reloading, so calling Start again drops entries
                // whose rows are about to be pruned.
                _tasks.Clear();

                // With RetentionPeriodDays = 30, rows last used more than 30 days before now fall
                // before this cutoff.
                var date = DateTimeOffset.Now - TimeSpan.FromDays(_config.RetentionPeriodDays);

                // Clear old tasks
                var toRemoveTask = dbContext.Tasks.Where(t => t.LastUseTime < date).ToList();
                if (toRemoveTask.Count > 0)
                {
                    Log.Info($"Removing old tasks: {toRemoveTask.Count}");
                }

                // Tasks are deleted and saved before hosts are queried, so a host whose last task
                // was just removed already counts as having no tasks.
                dbContext.Tasks.RemoveRange(toRemoveTask);
                dbContext.SaveChanges();

                // Clear unattached hosts
                var toRemoveHosts = dbContext.Hosts.Where(t => !t.Tasks.Any() && t.LastUseTime < date).ToList();
                if (toRemoveHosts.Count > 0)
                {
                    Log.Info($"Removing old hosts: {toRemoveHosts.Count}");
                }

                dbContext.Hosts.RemoveRange(toRemoveHosts);
                dbContext.SaveChanges();

                // Clear unattached users
                var toRemoveUsers = dbContext.Users.Where(t => !t.Tasks.Any() && t.LastUseTime < date).ToList();
                if (toRemoveUsers.Count > 0)
                {
                    Log.Info($"Removing old users: {toRemoveUsers.Count}");
                }

                // Users are pruned last for the same reason: they have to lose their expired tasks
                // before the !Tasks.Any() check runs.
                dbContext.Users.RemoveRange(toRemoveUsers);
                dbContext.SaveChanges();


                var toLoad = dbContext.Tasks.ToList();
                Log.Info($"Tasks to load: {toLoad.Count}");

                foreach (var dbTask in toLoad)
                {
                    try
                    {
                        // CreateTaskInstance also registers the task and raises TaskAdded. A row
                        // with an unknown type or platform throws and is logged as a warning. It
                        // stays in the database without an in-memory task, and the loop moves on
                        // to the next row.
                        _tasks[dbTask.TaskId] = CreateTaskInstance(dbTask);
                    }
                    catch (Exception ex)
                    {
                        Log.Warn(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }
        public void StopAllTasks()
        {
            using var operation = Log.Operation();
            try
            {
                foreach (var task in _tasks.Values)
                {
                    // Each Stop is wrapped separately so that one failing task does not keep the
                    // others from being stopped. The tasks stay registered afterwards.
                    Log.SuppressException(() => task.Stop());
                }
            }
            catch (Exception ex)
            {
                Log.FunctionError(ex);
                throw;
            }
        }
        public event TaskAddedDelegate TaskAdded;
        public event TaskRemovedDelegate TaskRemoved;

        public bool Contains(Guid id) => _tasks.ContainsKey(id);
        public ITask At(Guid id)
        {
            try
            {
                if (_tasks.TryGetValue(id, out var task))
                {
                    return task;
                }

                // A missing id raises a plain Exception rather than KeyNotFoundException, so
                // callers that cannot risk this should check Contains first.
                throw new Exception($"Task[{id}] not found");
            }
            catch (Exception ex)
            {
                Log.FunctionError(ex, $"Id: '{id}'");
                throw;
            }
        }
        /// <summary>
        /// Forwards to the working five-argument overload with null deployment data.
        /// </summary>
        public ITask Deploy(string resource, Guid hostId, Guid userId, ETaskFeature feature) => Deploy(resource, hostId, userId, feature, null);
        /// <summary>
        /// This overload, like the next two, only logs and rethrows NotSupportedException.
        /// </summary>
        public ITask Deploy(string resource, Guid host, Guid user, object group, ETaskFeature feature)
        {
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                Log.FunctionError(ex);
                throw;
            }

        }
        public ITask Deploy(IDeploymentData srcdata)
        {
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                Log.FunctionError(ex);
                throw;
            }
        }
        public ITask Deploy(string resource, Guid host, Guid user, object group, ETaskFeature feature, IDeploymentData data)
        {
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                Log.FunctionError(ex);
                throw;
            }
        }

        public ITask Deploy(string resource, Guid hostId, Guid userId, ETaskFeature feature, IDeploymentData data)
        {
            using var operation = Log.Operation(resource);
            try
            {
                // Host and user are looked up before anything is stored, so a failed lookup leaves
                // no task row behind.
                var host = _collector.HostPool[hostId];
                var user = _collector.UserPool[userId];

                Log.Info($"Resource: '{resource}'; Host[{hostId}]: '{host.Name}'; User[{userId}]: '{user.Name}'");

                // Besides the id and name, FindPlatformId returns the connector that the new task
                // is given.
                var platformId = FindPlatformId(data, host, user, out var platformName, out var connector);

                // A new row starts NotReady and stamped with the current time, so Start will not
                // prune it until the retention period has passed.
                var dbTask = new DbTask
                {
                    TaskId = Guid.NewGuid(),
                    TaskType = TaskDeploymentDataAdapter.GetResource(resource),
                    TaskName = TaskDeploymentDataAdapter.GetResource(resource).GetEnumXmlValue<TaskResourceTypes>(),
                    PlatformId = platformId,
                    PlatformName = platformName,
                    HostId = host.Id,
                    UserId = user.Id,
                    State = ETaskState.NotReady,
                    LastUseTime = DateTimeOffset.Now
                };

                // Only InfrastructuresVer2 tasks take an InfrastructureId from the deployment
                // data.
                if (dbTask.TaskType == TaskResourceTypes.InfrastructuresVer2)
                {
                    dbTask.InfrastructureId = TaskDeploymentDataAdapter.GetInfrastructureId(data);
                }

                // The row is saved before the instance is built. If CreateTaskInstance then throws
                // for an unknown platform, the row stays, and each later Start logs that same
                // failure as a warning.
                using(var dbContext = new CollectorDbContext(_config, Log))
                {
                    dbContext.Tasks.Add(dbTask);
                    dbContext.SaveChanges();
                }

                return CreateTaskInstance(dbTask, connector);
            }
            catch (Exception ex)
            {
                Log.FunctionError(ex, $"Resource: '{resource}'; Host: '{hostId}'; User: {userId}");
                throw;
            }

        }

        /// <summary>
        /// Without a platform id in the data, it picks the entry matching NutanixPlatformId from
        /// VbrClient.GetAllPlatforms and throws InvalidOperationException if that entry is absent.
        /// With an id but no name, the name comes from a VbrClient bound to that id. With both
        /// present, the data's values are returned unchanged. The connector is built in every case.
        /// </summary>
        private string FindPlatformId(IDeploymentData data, Host host, User user, out string platformName, out IConnector connector)
        {
            var platformId = TaskDeploymentDataAdapter.TryGetExternalPlatformId(data);
            var vbrServer = TaskDeploymentDataAdapter.TryGetChannelSource(data);

            platformName = TaskDeploymentDataAdapter.TryGetExternalPlatformName(data);
            connector = ConnectorFactory.CreateConnector(host, user, vbrServer, null, Log);

            if (string.IsNullOrWhiteSpace(platformId))
            {
                var nutanixPlatform = VbrClient.GetAllPlatforms(connector, Log).FirstOrDefault(p => string.Equals(p.PlatformId, NutanixPlatformId, StringComparison.InvariantCultureIgnoreCase)) ?? throw new InvalidOperationException("Nutanix platform not found");

                platformId = nutanixPlatform.PlatformId;
                platformName = nutanixPlatform.Name;
            }
            else if (string.IsNullOrWhiteSpace(platformName))
            {
                var vbrClient = new VbrClient(connector, platformId, Log);
                var vbrPlatform = vbrClient.PlatformServiceInfo;
                platformName = vbrPlatform.Name;
            }

            return platformId;
        }

        /// <summary>
        /// ConcurrentDictionary.Values returns a snapshot, so adding or removing tasks during
        /// enumeration does not affect the loop.
        /// </summary>
        public IEnumerator GetEnumerator() => _tasks.Values.GetEnumerator();
        public void Remove(Guid id)
        {
            using var operation = Log.Operation($"Id: {id}");
            try
            {
                DbTask dbTask;
                using (var dbContext = new CollectorDbContext(_config, Log))
                {
                    // An unknown id throws here, before the registry is touched or any event is
                    // raised.
                    dbTask = dbContext.Tasks.FirstOrDefault(t => t.TaskId == id) ?? throw new System.Collections.Generic.KeyNotFoundException($"Task[{id}] not found");
                    dbContext.Tasks.Remove(dbTask);
                    dbContext.SaveChanges();
                }

                // A row that failed to build at Start has no registry entry. In that case only the
                // row is deleted, but TaskRemoved is still raised.
                if (_tasks.TryRemove(id, out var task))
                {
                    Log.SuppressException(() => task.Stop());
                }

                operation.FinishOperationText = $"Task[{id}] {dbTask.TaskName} Removed";
                // The handler is copied to a local so that an unsubscribe between the null check
                // and the invoke cannot null it. The call is not awaited.
                var eventTaskRemoved = TaskRemoved;
                if (eventTaskRemoved != null)
                {
                    _ = Task.Run(() => Log.SuppressException(() => eventTaskRemoved.Invoke(id)));
                }
            }
            catch (Exception ex)
            {
                Log.FunctionError(ex, $"Id: '{id}'");
                throw;
            }
        }
        private TaskBase CreateTaskInstance(DbTask dbTask, IConnector vbrConnector = null)
        {
            if (dbTask == null)
            {
                throw new ArgumentNullException(nameof(dbTask));
            }

            TaskBase taskBase;
            // Braces are trimmed, so "{abc}" becomes "abc", and a null PlatformId stays null.
            var platformId = dbTask.PlatformId?.Trim('{', '}');
            // The task class depends on both the resource type and the platform. About and ApiInfo
            // ignore the platform, and any other combination throws InvalidOperationException.
            switch (dbTask.TaskType)
            {
                case TaskResourceTypes.About:
                    taskBase = new TaskAbout(dbTask.TaskId, _collector, _config);
                    break;
                case TaskResourceTypes.ApiInfo:
                    taskBase = new TaskApiInfo(dbTask.TaskId, _collector, _config);
                    break;
                case TaskResourceTypes.TopologyVer2:
                    if (platformId.EqualsInv(NutanixPlatformId, true))
                    {
                        taskBase = new TaskNutanixTopology(dbTask.TaskId, _collector, _config);
                    }
                    else if (platformId.EqualsInv(AzurePlatformId, true))
                    {
                        taskBase = new TaskAzureTopology(dbTask.TaskId, _collector, _config);
                    }
                    else if (platformId.EqualsInv(AwsPlatformId, true))
                    {
                        taskBase = new TaskAwsTopology(dbTask.TaskId, _collector, _config);
                    }
                    else if (platformId.EqualsInv(GooglePlatformId, true))
                    {
                        taskBase = new TaskGoogleTopology(dbTask.TaskId, _collector, _config);
                    }
                    else
                    {
                        throw new InvalidOperationException($"Unknown platform: {dbTask.PlatformName} ({dbTask.PlatformId})");
                    }
                    break;
                case TaskResourceTypes.InfrastructuresVer2:
                    if (platformId.EqualsInv(NutanixPlatformId, true))
                    {
                        taskBase = new TaskNutanixInfrastructure(dbTask.TaskId, _collector, _config);
                    }
                    else if (platformId.EqualsInv(AzurePlatformId, true))
                    {
                        taskBase = new TaskAzureInfrastructure(dbTask.TaskId, _collector, _config);
                    }
                    else if (platformId.EqualsInv(AwsPlatformId, true))
                    {
                        taskBase = new TaskAwsInfrastructure(dbTask.TaskId, _collector, _config);
                    }
                    else if (platformId.EqualsInv(GooglePlatformId, true))
                    {
                        taskBase = new TaskGoogleInfrastructure(dbTask.TaskId, _collector, _config);
                    }
                    else
                    {
                        throw new InvalidOperationException($"Unknown platform: {dbTask.PlatformName} ({dbTask.PlatformId})");
                    }
                    break;
                case TaskResourceTypes.None:
                default:
                    throw new InvalidOperationException($"Unknown task type: {dbTask.TaskType} {dbTask.TaskName}");
            }

            // Only Deploy supplies a connector, so tasks rebuilt by Start keep whatever
            // VbrConnector they have by default.
            if (vbrConnector != null)
            {
                taskBase.VbrConnector = vbrConnector;
            }

            taskBase.SetGlobalTaskSemaphore(LasyTaskSemaphore.Value);

            // Registration happens here, so the assignment in Start stores the same instance a
            // second time.
            _tasks[dbTask.TaskId] = taskBase;
            var eventTaskAdded = TaskAdded;
            if (eventTaskAdded != null)
            {
                // TaskAdded fires for every task built here, including each row reloaded by Start.
                _ = Task.Run(() => Log.SuppressException(() => eventTaskAdded.Invoke(dbTask.TaskId)));
            }

            return taskBase;
        }
        /// <summary>
        /// As an IDeploymentTarget, only TargetType is supported, and the other members here throw
        /// NotSupportedException.
        /// </summary>
        public Guid Uid => throw new NotSupportedException();
        string IDeploymentTarget.Name => throw new NotSupportedException();
        public EDeploymentTarget TargetType => EDeploymentTarget.Agent;
        public object Deploy(object resource, IDeploymentData data) => throw new NotSupportedException();
        public void Dispose()
        {
            Log.FunctionInfo();

            // TryRemove guards against a key already taken out by a concurrent Remove, so each
            // task is disposed at most once by this loop.
            foreach (var dictKey in _tasks.Keys)
            {
                if (_tasks.TryRemove(dictKey, out var task))
                {
                    Log.SuppressException(() => task.Dispose());
                }
            }
        }
    }
}
