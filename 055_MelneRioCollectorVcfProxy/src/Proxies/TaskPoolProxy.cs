/*
 * A client-side task pool for one agent. Deploy, lookup, removal and listing are forwarded to the
 * agent's task-pool contract, and every task DTO that comes back is turned into a TaskProxyStub
 * through the shared proxy stub cache. Every Deploy overload funnels into the six-argument
 * version, which times the remote call, logs its start, success, failure and elapsed time, and
 * rethrows failures. Most constructor arguments are used only in Convert, which passes them into
 * each task stub.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;
using MelneRio.Collector.Vcf.Proxy.ChangeSets;
using MelneRio.Collector.Vcf.Proxy.Extensions;
using MelneRio.Collector.Vcf.Proxy.Items;
using MelneRio.Collector.Vcf.Proxy.Services;

namespace MelneRio.Collector.Vcf.Proxy.Proxies
{
    /// <summary>
    /// Names ITaskPoolEvents as the COM outgoing interface for this class's events.
    /// </summary>
    [ComSourceInterfaces(typeof(ITaskPoolEvents))]
    public class TaskPoolProxy : ITaskPool
    {
        private readonly IVcfProxyProvider _proxyProvider;
        private readonly IProxyStubCache _proxyStubCache;
        private readonly ProxiedObjectLifeTimeService _proxiedObjectLifeTimeService;
        private readonly ILogger _logger;
        private readonly Guid _agentId;
        private readonly IThreadWorkerPool _threadWorkerPool;
        private readonly IResultNotificationQueue _resultNotificationQueue;
        private readonly INotificationsLogger _notificationsLogger;
        private readonly ICompositionFlushQueue _compositionFlushQueue;

        public TaskPoolProxy(IVcfProxyProvider proxyProvider,
                             IProxyStubCache proxyStubCache,
                             ProxiedObjectLifeTimeService proxiedObjectLifeTimeService,
                             ILogger logger, Guid agentId,
                             IThreadWorkerPool threadWorkerPool,
                             IResultNotificationQueue resultNotificationQueue,
                             INotificationsLogger notificationsLogger,
                             ICompositionFlushQueue compositionFlushQueue)
        {
            _proxyProvider = proxyProvider;
            _proxyStubCache = proxyStubCache;
            _proxiedObjectLifeTimeService = proxiedObjectLifeTimeService;
            _agentId = agentId;
            _threadWorkerPool = threadWorkerPool;
            _resultNotificationQueue = resultNotificationQueue;
            _notificationsLogger = notificationsLogger;
            _compositionFlushQueue = compositionFlushQueue;

            _logger = logger;
        }

        public Guid Uid => throw new NotImplementedException("TaskPoolProxy.Uid");

        public string Name => "TaskPool";

        /// <summary>
        /// Resolved on every access, so each operation fetches the contract for this agent afresh.
        /// </summary>
        private ITaskPoolContract RemoteContract => _proxyProvider.GetRemoteContract<ITaskPoolContract>(_agentId);

        public object Deploy(object resource, IDeploymentData data)
        {
            // A resource that is not a string becomes null through the as cast; host and user are
            // empty, there is no group, and feature is 0, the default enum value.
            return Deploy(resource as string, Guid.Empty, Guid.Empty, null, 0, data);
        }

        /// <summary>
        /// These overloads only fill in missing arguments: a missing group becomes null and missing
        /// deployment data becomes null.
        /// </summary>
        public ITask Deploy(string resource, Guid host, Guid user, ETaskFeature feature)
        {
            return Deploy(resource, host, user, null, feature, null);
        }

        public ITask Deploy(string resource, Guid host, Guid user, object group, ETaskFeature feature)
        {
            return Deploy(resource, host, user, group, feature, null);
        }

        public ITask Deploy(IDeploymentData data)
        {
            return Deploy(null, Guid.Empty, Guid.Empty, null, 0, data);
        }

        public ITask Deploy(string resource, Guid host, Guid user, ETaskFeature feature, IDeploymentData data)
        {
            return Deploy(resource, host, user, null, feature, data);
        }

        /// <summary>
        /// The group is sent as its ToString text, or as an empty string when it is null, and the
        /// data is converted to a DTO only when present. For example, Deploy("x", h, u, feature)
        /// sends an empty group and null data. taskId stays null until the remote call returns, so
        /// if the call fails the finally log shows no id.
        /// </summary>
        public ITask Deploy(string resource, Guid host, Guid user, object group, ETaskFeature feature, IDeploymentData data)
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            Guid? taskId = null;

            _logger.Information($"Deploying task {resource} for {host}, group {group} and user {user}");

            try
            {
                var taskDto = RemoteContract.Deploy(resource, host, user, group?.ToString() ?? string.Empty, feature, data?.ToDto());

                _logger.Information($"Task {resource} {taskDto.Id} for {host} deployed");
                taskId = taskDto.Id;

                // Convert runs before the finally block, so the logged time includes building and
                // caching the stub.
                return Convert(taskDto);
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with throw; rather than throw ex;, so
                // its stack trace is kept.
                _logger.Error(ex, "Failed to deploy task");

                throw;
            }
            finally
            {
                stopwatch.Stop();

                _logger.Information($"Task with id {taskId} deployed in {stopwatch.Elapsed}");
            }
        }

        public bool Contains(Guid id)
        {
            return RemoteContract.Contains(id);
        }

        public ITask At(Guid id)
        {
            var taskDto = RemoteContract.At(id);

            return Convert(taskDto);
        }

        public void Remove(Guid id)
        {
            // The finally block logs the elapsed time whether or not the remote call throws; no
            // exception is caught here.
            var stopwatch = new Stopwatch();
            stopwatch.Start();

            try
            {
                _logger.Information($"Removing task {id}");

                RemoteContract.Remove(id);
            }
            finally
            {
                stopwatch.Stop();

                _logger.Information($"Task with id {id} removed in {stopwatch.Elapsed}");
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Tasks are requested through the paging wrapper with a page size of 100, and each one
            // passes through Convert only when the enumerator reaches it.
            var paging = new PagingWrapper<TaskDto>(request => RemoteContract.List(request), pageSize: 100);
            return paging.GetEnumerable().Select(Convert).GetEnumerator();
        }

        /// <summary>
        /// Builds a new TaskProxyStub on each call, hands it to GetOrAddTyped and returns whatever
        /// that call returns; the out value is discarded.
        /// </summary>
        private TaskProxyStub Convert(TaskDto dto)
        {
            return _proxyStubCache.GetOrAddTyped(new TaskProxyStub(dto,
                                                                   _proxyProvider,
                                                                   _proxyStubCache,
                                                                   _proxiedObjectLifeTimeService,
                                                                   _logger, _agentId,
                                                                   _resultNotificationQueue,
                                                                   _notificationsLogger,
                                                                   _compositionFlushQueue), out _);
        }

        /// <summary>
        /// Both explicit interface enumerators route to the public GetEnumerator.
        /// </summary>
        System.Collections.IEnumerator ITaskPool.GetEnumerator()
        {
            return GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Reported as Task without any remote call.
        /// </summary>
        EDeploymentTarget IDeploymentTarget.TargetType => EDeploymentTarget.Task;
        public event TaskAddedDelegate TaskAdded;
        public event TaskRemovedDelegate TaskRemoved;
    }
}
