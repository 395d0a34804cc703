/*
 * Represents a remote collection inside a task on one agent and relays both calls and
 * notifications. Run, Stop, Migrate, Reset and State go straight to the agent's collection
 * contract with the owning task id and this collection's id. Enumeration pages records from the
 * same contract and converts each one to a local record. Incoming events arrive through Invoke,
 * which first offers each one to the composition made by CreateComposition; if the composition
 * does not handle it, Invoke raises the matching event, logs it and enqueues a result
 * notification. Once created, that composition is shared by Invoke and Dispose.
 */
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;
using MelneRio.Collector.Vcf.Proxy.ChangeSets;
using MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;
using MelneRio.Collector.Vcf.Proxy.Common.Converters;
using MelneRio.Collector.Vcf.Proxy.Logs;
using MelneRio.Collector.Vcf.Proxy.Services;

namespace MelneRio.Collector.Vcf.Proxy.Items
{
    /// <summary>
    /// Exposes the class to COM under a fixed class id, with ICollectionEvents named as the
    /// outgoing event interface that COM clients can sink.
    /// </summary>
    [ComVisible(true)]
    [Guid("47593625-23A0-437B-96D0-EA12E4532E94")]
    [ComSourceInterfaces(typeof(ICollectionEvents))]
    public class CollectionProxyStub : ICollection, IProxyStub, IDisposable
    {
        private readonly IVcfProxyProvider _proxyProvider;
        private readonly ProxiedObjectLifeTimeService _proxiedObjectLifeTimeService;
        private readonly Guid _taskId;
        private readonly string _taskName;
        private readonly ILogger _logger;
        private readonly IResultNotificationQueue _resultNotificationQueue;
        private readonly INotificationsLogger _notificationsLogger;
        private readonly ICompositionFlushQueue _compositionFlushQueue;

        /// <summary>
        /// Two separate locks: one guards creation of the composition and the other serialises
        /// notification dispatch, so a slow event handler never holds up CreateComposition.
        /// </summary>
        private readonly object _compositionLock = new object();
        private readonly object _invocationLock = new object();

        /// <summary>
        /// Null until the first CreateComposition; Invoke and Dispose both treat null as having no
        /// composition.
        /// </summary>
        private CompositionProxyStub? _composition;

        public CollectionProxyStub(CollectionDto dto,
                                   IVcfProxyProvider proxyProvider,
                                   ProxiedObjectLifeTimeService proxiedObjectLifeTimeService,
                                   IResultNotificationQueue resultNotificationQueue,
                                   ILogger logger,
                                   INotificationsLogger notificationsLogger,
                                   Guid taskId,
                                   string taskname,
                                   Guid agentId,
                                   ICompositionFlushQueue compositionFlushQueue)
        {
            _proxyProvider = proxyProvider;
            _proxiedObjectLifeTimeService = proxiedObjectLifeTimeService;
            _taskId = taskId;
            _taskName = taskname;
            AgentId = agentId;
            _compositionFlushQueue = compositionFlushQueue;
            _notificationsLogger = notificationsLogger;
            _resultNotificationQueue = resultNotificationQueue;
            _logger = logger;

            Uid = dto.Uid;
            Id = dto.Id;
            Name = dto.Name;
            Class = dto.Class;
        }

        /// <summary>
        /// Resolved on every access, so each command fetches the contract for this agent afresh.
        /// </summary>
        private ICollectionContract RemoteContract => _proxyProvider.GetRemoteContract<ICollectionContract>(AgentId);

        public Guid Uid { get; }

        public Guid AgentId { get; }

        public ItemType ItemType => ItemType.Collection;

        public Guid Id { get; }

        public string Name { get; }

        public Guid Class { get; }

        public EDeploymentTarget TargetType => throw new NotImplementedException("CollectionProxyStub.TargetType");

        public ECollectionState State => RemoteContract.GetState(_taskId, Id);

        public IKeys Keys => throw new NotImplementedException("CollectionProxyStub.Keys");

        public object Deploy(object Resource, IDeploymentData data)
        {
            throw new NotImplementedException("CollectionProxyStub.Deploy");
        }

        /// <summary>
        /// Double-checked creation: the unlocked test skips the lock once a composition exists, and
        /// the test inside the lock stops two threads that both saw null from each building one.
        /// Only the first call's size takes effect; for example, CreateComposition(10) followed by
        /// CreateComposition(50) returns the same composition built with size 10 both times.
        /// </summary>
        public IComposition CreateComposition(int size)
        {
            if (_composition == null)
            {
                _logger.LogDebug($"Waiting for lock to create composition for collection '{Name}' {Id}");
                lock (_compositionLock)
                {
                    if (_composition == null)
                    {
                        _composition = new CompositionProxyStub(size, Id, Name, _resultNotificationQueue, _logger, _notificationsLogger, _compositionFlushQueue);
                        _logger.LogDebug($"Created composition for collection '{Name}' {Id}");
                    }
                }
            }

            return _composition;
        }

        public void Run()
        {
            RemoteContract.Run(_taskId, Id);
        }

        public async Task Stop()
        {
            await RemoteContract.Stop(_taskId, Id);
        }

        public IMethods GetMethods(IKey key)
        {
            throw new NotImplementedException("CollectionProxyStub.GetMethods");
        }

        /// <summary>
        /// Each call makes a new id and asks the agent to create the field method under it,
        /// returning null if the agent declines. On success the local stub is registered with the
        /// lifetime service under the same id the agent was given.
        /// </summary>
        public IFieldMethod? GetStaticMethod(string method)
        {
            var methodId = Guid.NewGuid();

            if (!RemoteContract.TryCreateFieldMethodProxiedObject(_taskId, Id, method, methodId))
                return null;

            var result = new FieldMethodProxyStub(methodId, _proxyProvider, _proxiedObjectLifeTimeService, AgentId);

            _proxiedObjectLifeTimeService.Add(methodId, result);

            return result;
        }

        /// <summary>
        /// Records are requested through the paging wrapper with a page size of 100, and each one
        /// is converted only when the enumerator reaches it, because Select is deferred.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            var paging = new PagingWrapper<RecordDto>(request => RemoteContract.List(request, _taskId, Id), pageSize: 100);
            return paging.GetEnumerable().Select(record => record.Convert(_logger)).GetEnumerator();
        }

        public void Migrate(string id)
        {
            RemoteContract.Migrate(_taskId, Id, id);
        }

        public void Reset(ECollectionResetOptions options)
        {
            RemoteContract.Reset(_taskId, Id, options);
        }

        /// <summary>
        /// Built anew on each read from the agent id, item type Task, the owning task's id and its
        /// name.
        /// </summary>
        public ProxyStubKey Parent => new ProxyStubKey(AgentId, ItemType.Task, _taskId, _taskName);

        public event RecordAddedDelegate RecordAdded;
        public event RecordUpdatedDelegate RecordUpdated;
        public event RecordRemovedDelegate RecordRemoved;
        public event StateChangedDelegate StateChanged;
        public event CollectingStartedDelegate CollectingStarted;
        public event CollectingCompletedDelegate CollectingCompleted;
        public event MigratedDelegate Migrated;

        /// <summary>
        /// Each of these helpers raises its event with this collection's Id as the first argument
        /// and does nothing when no handler is attached.
        /// </summary>
        public void InvokeRecordAddedEvent(IRecord record) => RecordAdded?.Invoke(Id, record);

        public void InvokeRecordUpdatedEvent(IRecord record) => RecordUpdated?.Invoke(Id, record);

        public void InvokeRecordRemovedEvent(IKey key) => RecordRemoved?.Invoke(Id, key);

        public void InvokeStateChangedEvent(ECollectionState state, IStateDescription description) => StateChanged?.Invoke(Id, state, description);

        public void InvokeCollectingStartedEvent() => CollectingStarted?.Invoke(Id);

        public void InvokeCollectingCompletedEvent() => CollectingCompleted?.Invoke(Id);

        public void InvokeMigratedEvent(Guid to) => Migrated?.Invoke(Id, to);

        /// <summary>
        /// The whole dispatch runs under _invocationLock, so notifications for this collection are
        /// handled one at a time. If the composition reports the event as handled, nothing else
        /// happens here: no event is raised, no log is written and nothing is enqueued.
        /// </summary>
        public void Invoke(IEvent notificationEvent)
        {
            lock (_invocationLock)
            {
                var notificationHandled = _composition?.Invoke(notificationEvent) ?? false;

                if (notificationHandled)
                    return;

                // The event is raised first, and only after the handlers return is the invocation
                // logged by message id and the result queued.
                InvokeNotification(notificationEvent);
                _notificationsLogger.Log(new NotificationInvokedLog(notificationEvent.MessageId));

                // Wait blocks while still inside the lock, so the next notification cannot start
                // until the enqueue finishes; a failure there surfaces as an AggregateException
                // from Wait.
                _resultNotificationQueue.EnqueueAsync(notificationEvent.AgentId, notificationEvent.OrdinalId).Wait();
            }
        }

        /// <summary>
        /// Maps each event type to its helper; a removed record passes on only its key. Any other
        /// type throws ArgumentOutOfRangeException with the type's full name, and the throw happens
        /// before Invoke logs or enqueues anything.
        /// </summary>
        private void InvokeNotification(IEvent notificationEvent)
        {
            switch (notificationEvent)
            {
                case RecordAddedEvent recordAddedEvent:
                    InvokeRecordAddedEvent(recordAddedEvent.Record);
                    return;
                case RecordUpdatedEvent recordUpdatedEvent:
                    InvokeRecordUpdatedEvent(recordUpdatedEvent.Record);
                    return;
                case RecordRemovedEvent recordRemovedEvent:
                    InvokeRecordRemovedEvent(recordRemovedEvent.Record.Key);
                    return;
                case CollectionStateChangedEvent collectionStateChangedEvent:
                    InvokeStateChangedEvent(collectionStateChangedEvent.State, collectionStateChangedEvent.Description);
                    return;
                case CollectingStartedEvent _:
                    InvokeCollectingStartedEvent();
                    return;
                case CollectingCompletedEvent _:
                    InvokeCollectingCompletedEvent();
                    return;
                case MigratedEvent migratedEvent:
                    InvokeMigratedEvent(migratedEvent.To);
                    return;
                default:
                    throw new ArgumentOutOfRangeException(nameof(notificationEvent), notificationEvent.GetType().FullName, null);
            }
        }

        /// <summary>
        /// Disposes only the composition, and only if one was created.
        /// </summary>
        public void Dispose()
        {
            _composition?.Dispose();
        }
    }
}
