/*
 * Relays push events that an agent sends about its tasks and collections to the matching local
 * proxy stubs. Each public handler logs the event and builds a ProxyStubKey from the agent id,
 * item kind, item id and name, plus the owning task for collections. It then looks that key up in
 * the shared IProxyStubCache as the stub type it expects. A found stub receives the event, with
 * DTO states mapped to local enums by the private Convert overloads and records or keys mapped by
 * FromDtoConverter. A missing stub or an unmappable value throws, and each handler logs the
 * failure with the item id and rethrows it to the caller.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.SPP.Communication.TypeProvider;
using MelneRio.Collector.Vcf.Proxy.ChangeSets;
using MelneRio.Collector.Vcf.Proxy.Common.Converters;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;
using MelneRio.Collector.Vcf.Proxy.Items;
using System.Collections.Concurrent;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Dto;
using System.Threading.Channels;

namespace MelneRio.Collector.Vcf.Proxy.Services
{
    /// <summary>
    /// Hosted as the ICollectorEventsContract implementation with Scope activation; apart from the
    /// injected logger and cache it holds no state, so handlers do not depend on earlier calls to
    /// the same instance.
    /// </summary>
    [ContractHost(ActivationMode = TypeActivationMode.Scope)]
    public class CollectorEventsContractService : ICollectorEventsContract
    {
        private readonly ILogger<CollectorEventsContractService> _logger;
        /// <summary>
        /// This service only reads the cache, so a stub must already be registered under the exact
        /// key before the agent pushes events for it, or the handler throws.
        /// </summary>
        private readonly IProxyStubCache _proxyStubCache;

        public CollectorEventsContractService(
            IProxyStubCache proxyStubCache,
            ILogger<CollectorEventsContractService> logger)
        {
            _logger = logger;
            _proxyStubCache = proxyStubCache;
        }

        /// <summary>
        /// Task events use a key with ItemType.Task and null in the two trailing slots that
        /// collection keys fill with the owning task, because a task has no parent task.
        /// </summary>
        public void TaskStateChanged(Guid agentId, Guid taskId, string taskName, EDtoTaskState state, DescriptionDto description)
        {
            try
            {
                _logger.LogDebug($"Event {nameof(TaskStateChanged)} {taskId} {state} invoked via push model from the agent {agentId}.");

                var key = new ProxyStubKey(agentId, ItemType.Task, taskId, taskName, null, null);
                // The lookup must yield a TaskProxyStub; a false result raises an
                // InvalidOperationException naming the key, which the catch below logs and
                // rethrows.
                if (!_proxyStubCache.TryGetValueTyped(key, out TaskProxyStub? stub))
                    throw new InvalidOperationException($"{key} not found in the proxy cache");

                // A null description is not rejected; it becomes a StateDescriptionItem holding
                // null. For example, state Limping reaches the stub as ETaskState.Limping.
                stub.InvokeStateChanged(Convert(state), new StateDescriptionItem(description?.Description));
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Failed to invoke task state changed event for Task with id {taskId}");
                // The bare throw keeps the original stack trace, so the contract caller sees the
                // same exception that was just logged.
                throw;
            }            
        }

        /// <summary>
        /// Maps each of the eight task states by name to the local enum. Any other value, such as
        /// an integer cast to EDtoTaskState outside the defined set, throws
        /// ArgumentOutOfRangeException, which TaskStateChanged logs and rethrows.
        /// </summary>
        private ETaskState Convert(EDtoTaskState state)
        {
            return state switch
            {
                EDtoTaskState.Initial => ETaskState.Initial,
                EDtoTaskState.Ready => ETaskState.Ready,
                EDtoTaskState.Running => ETaskState.Running,
                EDtoTaskState.Limping => ETaskState.Limping,
                EDtoTaskState.Suspended => ETaskState.Suspended,
                EDtoTaskState.Stopping => ETaskState.Stopping,
                EDtoTaskState.Stopped => ETaskState.Stopped,
                EDtoTaskState.Error => ETaskState.Error,
                _ => throw new ArgumentOutOfRangeException(nameof(state), state, "Unknown task state value"),
            };
        }

        public void CollectionRecordAdded(Guid agentId, Guid collectionId, string collectionName, Guid taskId, string taskName, RecordDto record)
        {
            try
            {
                _logger.LogDebug($"Event {nameof(CollectionRecordAdded)} {collectionId} invoked via push model from the agent {agentId}.");

                // Collection keys also carry the owning task id and name, and every collection
                // handler builds the key the same way, so all of them reach the same stub for one
                // collection.
                var key = new ProxyStubKey(agentId, ItemType.Collection, collectionId, collectionName, taskId, taskName);
                if (!_proxyStubCache.TryGetValueTyped(key, out CollectionProxyStub? stub))
                    throw new InvalidOperationException($"{key} not found in the proxy cache");

                // The record is converted before the event fires, so a conversion failure also
                // lands in the catch and no event is raised.
                stub.InvokeRecordAddedEvent(FromDtoConverter.Convert(record));
            }
            catch (Exception ex)
            {
                // The failure message also reports the class of the record key, read from the
                // incoming DTO rather than from the converted record.
                _logger.Error(ex, $"Failed to invoke collection record added event for Collection with id {collectionId} and Key with class {record.Key.Class}");
                throw;
            }            
        }

        public void CollectionRecordUpdated(Guid agentId, Guid collectionId, string collectionName, Guid taskId, string taskName, RecordDto record)
        {
            try
            {
                _logger.LogDebug($"Event {nameof(CollectionRecordUpdated)} {collectionId} invoked via push model from the agent {agentId}.");

                var key = new ProxyStubKey(agentId, ItemType.Collection, collectionId, collectionName, taskId, taskName);
                if (!_proxyStubCache.TryGetValueTyped(key, out CollectionProxyStub? stub))
                    throw new InvalidOperationException($"{key} not found in the proxy cache");

                // Same path as the added case; only the stub event that receives the converted
                // record differs.
                stub.InvokeRecordUpdatedEvent(FromDtoConverter.Convert(record));
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Failed to invoke collection record updated event for Collection with id {collectionId} and Key with class {record.Key.Class}");
                throw;
            }
        }

        public void CollectionRecordRemoved(Guid agentId, Guid collectionId, string collectionName, Guid taskId, string taskName, KeyDto recordKey)
        {
            try
            {
                _logger.LogDebug($"Event {nameof(CollectionRecordRemoved)} {collectionId} invoked via push model from the agent {agentId}.");

                var key = new ProxyStubKey(agentId, ItemType.Collection, collectionId, collectionName, taskId, taskName);
                if (!_proxyStubCache.TryGetValueTyped(key, out CollectionProxyStub? stub))
                    throw new InvalidOperationException($"{key} not found in the proxy cache");

                // Removal carries only the record key, so the KeyDto overload of FromDtoConverter
                // is used instead of the record overload.
                stub.InvokeRecordRemovedEvent(FromDtoConverter.Convert(recordKey));
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Failed to invoke collection record removed event for Collection with id {collectionId} and Key with class {recordKey.Class}");
                throw;
            }            
        }

        public void CollectionStateChanged(Guid agentId, Guid collectionId, string collectionName, Guid taskId, string taskName, EDtoCollectionState state, DescriptionDto description)
        {
            try
            {
                _logger.LogDebug($"Event {nameof(CollectionStateChanged)} {collectionId} {state} invoked via push model from the agent {agentId}.");

                var key = new ProxyStubKey(agentId, ItemType.Collection, collectionId, collectionName, taskId, taskName);
                if (!_proxyStubCache.TryGetValueTyped(key, out CollectionProxyStub? stub))
                    throw new InvalidOperationException($"{key} not found in the proxy cache");

                // The collection-state overload of Convert is chosen by the argument type
                // EDtoCollectionState, so collection states never go through the task mapping.
                stub.InvokeStateChangedEvent(Convert(state), new StateDescriptionItem(description?.Description));
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Failed to invoke collection state changed event for Collection with id {collectionId}");
                throw;
            }
        }

        /// <summary>
        /// Unlike the task mapping, collection states also include Starting; unknown
        /// values throw the same way.
        /// </summary>
        private ECollectionState Convert(EDtoCollectionState state)
        {
            return state switch
            {
                EDtoCollectionState.Initial => ECollectionState.Initial,
                EDtoCollectionState.Ready => ECollectionState.Ready,
                EDtoCollectionState.Starting => ECollectionState.Starting,
                EDtoCollectionState.Running => ECollectionState.Running,
                EDtoCollectionState.Limping => ECollectionState.Limping,
                EDtoCollectionState.Suspended => ECollectionState.Suspended,
                EDtoCollectionState.Stopping => ECollectionState.Stopping,
                EDtoCollectionState.Stopped => ECollectionState.Stopped,
                EDtoCollectionState.Error => ECollectionState.Error,
                _ => throw new ArgumentOutOfRangeException(nameof(state), state, "Unknown collection state value"),
            };
        }

        public void CollectionStarted(Guid agentId, Guid collectionId, string collectionName, Guid taskId, string taskName)
        {
            try
            {
                _logger.LogDebug($"Event {nameof(CollectionStarted)} {collectionId} invoked via push model from the agent {agentId}.");

                var key = new ProxyStubKey(agentId, ItemType.Collection, collectionId, collectionName, taskId, taskName);
                if (!_proxyStubCache.TryGetValueTyped(key, out CollectionProxyStub? stub))
                    throw new InvalidOperationException($"{key} not found in the proxy cache");

                // Start and completion events carry no payload, so nothing is converted and only
                // the lookup and the stub call can fail.
                stub.InvokeCollectingStartedEvent();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Failed to invoke collection started event for Collection with id {collectionId}");
                throw;
            }
        }

        public void CollectionCompleted(Guid agentId, Guid collectionId, string collectionName, Guid taskId, string taskName)
        {
            try
            {
                _logger.LogDebug($"Event {nameof(CollectionCompleted)} {collectionId} invoked via push model from the agent {agentId}.");

                var key = new ProxyStubKey(agentId, ItemType.Collection, collectionId, collectionName, taskId, taskName);
                if (!_proxyStubCache.TryGetValueTyped(key, out CollectionProxyStub? stub))
                    throw new InvalidOperationException($"{key} not found in the proxy cache");

                stub.InvokeCollectingCompletedEvent();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Failed to invoke collection completed event for Collection with id {collectionId}");
                throw;
            }            
        }

        public void CollectionMigrated(Guid agentId, Guid collectionId, string collectionName, Guid taskId, string taskName, Guid to)
        {
            try
            {
                _logger.LogDebug($"Event {nameof(CollectionMigrated)} {collectionId} invoked via push model from the agent {agentId}.");

                var key = new ProxyStubKey(agentId, ItemType.Collection, collectionId, collectionName, taskId, taskName);
                if (!_proxyStubCache.TryGetValueTyped(key, out CollectionProxyStub? stub))
                    throw new InvalidOperationException($"{key} not found in the proxy cache");

                // The target id is passed to the stub unchanged; this handler does not look up or
                // check any stub under that id.
                stub.InvokeMigratedEvent(to);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Failed to invoke collection migrated event for Collection with id {collectionId}");
                throw;
            }
        }
    }
}
