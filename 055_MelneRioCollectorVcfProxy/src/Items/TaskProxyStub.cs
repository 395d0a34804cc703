/*
 * Stands in locally for a task that lives on a remote agent. Id, Uid and Name come from the
 * TaskDto at construction. State, host, user, deploy, user switch, run, stop and collection
 * listing each call the agent's ITaskContract on every use. Enumerating the task turns each listed
 * collection into a CollectionProxyStub through the proxy stub cache. Notifier events are raised
 * as StateChanged and then reported to the result queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector.Vcf.Proxy.ChangeSets;
using MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;
using MelneRio.Collector.Vcf.Proxy.Extensions;
using MelneRio.Collector.Vcf.Proxy.Services;

namespace MelneRio.Collector.Vcf.Proxy.Items {
    /// <summary>
    /// Proxy stub for the collector task.
    /// </summary>
    [ComSourceInterfaces(typeof(ITaskEvents))]
    public class TaskProxyStub : ITask, IProxyStub {
        private readonly IVcfProxyProvider _proxyProvider;
        private readonly IProxyStubCache _proxyStubCache;
        private readonly ProxiedObjectLifeTimeService _proxiedObjectLifeTimeService;
        private readonly ILogger _logger;
        private readonly IResultNotificationQueue _resultNotificationQueue;
        private readonly INotificationsLogger _notificationsLogger;
        private readonly ICompositionFlushQueue _compositionFlushQueue;

        public TaskProxyStub(TaskDto taskDto,
            IVcfProxyProvider proxyProvider,
            IProxyStubCache proxyStubCache,
            ProxiedObjectLifeTimeService proxiedObjectLifeTimeService,
            ILogger logger,
            Guid agentId,
            IResultNotificationQueue resultNotificationQueue,
            INotificationsLogger notificationsLogger,
            ICompositionFlushQueue compositionFlushQueue) {
            _proxyProvider = proxyProvider;
            _proxyStubCache = proxyStubCache;
            _proxiedObjectLifeTimeService = proxiedObjectLifeTimeService;
            AgentId = agentId;
            _resultNotificationQueue = resultNotificationQueue;
            _notificationsLogger = notificationsLogger;
            _compositionFlushQueue = compositionFlushQueue;
            _logger = logger;

            Uid = taskDto.Uid;
            Id = taskDto.Id;
            Name = taskDto.Name;
        }

        public Guid Uid { get; }
        public Guid AgentId { get; }
        public ItemType ItemType => ItemType.Task;
        public Guid Id { get; }
        public string Name { get; }
        public EDeploymentTarget TargetType => throw new NotImplementedException("TaskProxyStub.TargetType");

        /// <summary>
        /// Each read is a remote call; nothing is cached locally.
        /// </summary>
        public ETaskState State =>
            RemoteContract.GetState(Id);

        public Guid Host =>
            RemoteContract.GetHost(Id);

        public Guid User =>
            RemoteContract.GetUser(Id);

        /// <summary>
        /// Fetched again from the provider on every access, always for this stub's AgentId.
        /// </summary>
        private ITaskContract RemoteContract => _proxyProvider.GetRemoteContract<ITaskContract>(AgentId);

        public object Deploy(object resource, IDeploymentData data) {
            throw new NotImplementedException("TaskProxyStub.Deploy");
        }

        /// <summary>
        /// The returned DTO goes through the same Convert path as enumeration, so the collection is
        /// registered in the stub cache.
        /// </summary>
        public ICollection Deploy(string resource) {
            var dto = RemoteContract.Deploy(Id, resource);
            return Convert(dto);
        }

        public void Remove(Guid id) {
            throw new NotImplementedException("TaskProxyStub.Remove");
        }

        public Guid SwitchUser(Guid user) {
            return RemoteContract.SwitchUser(Id, user);
        }

        /// <summary>
        /// The empty loop enumerates every collection first, which makes Convert pass a stub for
        /// each one to the cache before the remote Run.
        /// </summary>
        public void Run(object serviceController) {
            foreach (var item in this) {
            }
            
            _logger.Information($"Running task {Id}");
            RemoteContract.Run(Id);
            _logger.Information($"Task {Id} is running");
        }

        /// <summary>
        /// The elapsed time is logged in finally, so it is written even when the remote Stop
        /// throws, and the exception still propagates.
        /// </summary>
        public void Stop() {
            var sw = new Stopwatch();
            sw.Start();

            try {
                RemoteContract.Stop(Id);
            }
            finally {
                sw.Stop();
                _logger.FunctionInfo($"Finished in {sw.Elapsed} (taskId = {Id})", nameof(Stop));
            }
        }

        private IEnumerator GetEnumerator() {
            // Collections are listed through PagingWrapper, calling List with this task's id, and
            // converted lazily as the enumerator advances.
            return new PagingWrapper<CollectionDto>(request => RemoteContract.List(request, Id), 100)
                .GetEnumerable()
                .Select(Convert)
                .GetEnumerator();
        }

        private ICollection Convert(CollectionDto dto) {
            _logger.LogDebug($"Enumerated collection {dto.Id} '{dto.Name}' from the agent {AgentId}");
            // Builds a new CollectionProxyStub carrying this task's id and name and returns the
            // result of the cache's GetOrAddTyped call.
            return _proxyStubCache.GetOrAddTyped(
                new CollectionProxyStub(dto, _proxyProvider, _proxiedObjectLifeTimeService, _resultNotificationQueue, _logger, _notificationsLogger, Id, Name, AgentId, _compositionFlushQueue), out _
                );
        }

        IEnumerator ITask.GetEnumerator() {
            return GetEnumerator();
        }

        /// <summary>
        /// Both interface enumerators share the one private implementation.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public event TaskStateDelegate StateChanged;
        public event CollectionAddedDelegate CollectionAdded;
        public event CollectionRemovedDelegate CollectionRemoved;

        public void InvokeStateChanged(ETaskState state, IStateDescription description) {
            StateChanged?.Invoke(Id, state, description);
        }

        /// <summary>
        /// Only TaskStateChangedEvent is handled. Any other event, or a StateChanged handler that
        /// throws, leaves before the result-queue report. The notifier then logs the exception.
        /// </summary>
        public void Invoke(IEvent @event) {
            switch (@event) {
                case TaskStateChangedEvent taskStateChangedEvent:
                    InvokeStateChanged(taskStateChangedEvent.State, taskStateChangedEvent.Description);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(@event), @event.GetType().FullName, null);
            }
            
            // Blocks until the ordinal id is reported to the result queue.
            _resultNotificationQueue.EnqueueAsync(@event.AgentId, @event.OrdinalId).Wait();
        }

        /// <summary>
        /// Task stubs have no parent key.
        /// </summary>
        public ProxyStubKey Parent => null;
        
        public void Dispose() {
        }
    }
}
