/*
 * Runs a background loop, started from the constructor, that drains the notification queue and
 * passes each event to its cached proxy stub on the worker pool. A notification is dropped when
 * its agent state id no longer matches the agent's current one. When no stub is cached for it, its
 * ordinal id is reported straight to the result queue. A notification whose key has a parent id is
 * recorded as in flight under that parent. A later notification for that parent item waits for the
 * ones recorded at its own dispatch to finish. Dispose cancels the token the loop checks between
 * passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;
using MelneRio.Collector.Vcf.Proxy.Services;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets
{
    /// <summary>
    ///     Dispatches queued agent notifications to the cached proxy stubs
    /// </summary>
    public sealed class CollectorProxyNotifierService : ICollectorProxyNotifier
    {
        /// <summary>
        /// Cancelled by Dispose; the loop reads it only at the top of each outer pass, and no queue
        /// call receives it.
        /// </summary>
        private readonly CancellationTokenSource _cts;

        private readonly INotificationQueue _notificationQueue;
        private readonly IThreadWorkerPool _threadWorkerPool;
        private readonly IResultNotificationQueue _resultNotificationQueue;
        private readonly IProxyStubCache _proxyStubCache;
        /// <summary>
        /// Supplies each agent's current state id, which is compared with the one stamped on every
        /// dequeued notification.
        /// </summary>
        private readonly IAgentStateId _agentStateId;
        private readonly INotificationsLogger _notificationsLogger;
        private readonly ILogger _logger;


        public CollectorProxyNotifierService(INotificationQueue notificationQueue,
            IResultNotificationQueue resultNotificationQueue,
            IProxyStubCache proxyStubCache,
            IThreadWorkerPool threadWorkerPool,
            IAgentStateId agentStateId,
            ILogger<CollectorProxyNotifierService> logger,
            INotificationsLogger notificationsLogger)
        {
            _notificationQueue = notificationQueue;
            _resultNotificationQueue = resultNotificationQueue;
            _logger = logger;
            _notificationsLogger = notificationsLogger;
            _agentStateId = agentStateId;
            _proxyStubCache = proxyStubCache;
            _threadWorkerPool = threadWorkerPool;
            _cts = new CancellationTokenSource();

            // Not awaited: the loop runs synchronously until its first pending await, and the
            // constructor returns from there on. The task is not kept, so only the per-pass catch
            // and the logger report its failures.
            Workflow();
        }

        /// <summary>
        /// Cancelling does not interrupt a pending WaitToRead or a drain in progress; the loop
        /// stops at its next check of the token.
        /// </summary>
        public void Dispose()
        {
            _cts.Cancel();
            _cts.Dispose();
        }

        /// <summary>
        /// Collection events produce a Collection key that also carries the task id and name; task
        /// events produce a Task key. Any other event type throws, and Workflow's outer catch logs
        /// it and abandons the rest of that drain pass.
        /// </summary>
        private ProxyStubKey GetKey(IEvent eventNotification)
        {
            ProxyStubKey proxyStubKey;
            switch (eventNotification)
            {
                case CollectionEventBase collectionEvent:
                    proxyStubKey = new ProxyStubKey(eventNotification.AgentId, ItemType.Collection,
                        collectionEvent.CollectionId, collectionEvent.CollectionName,
                        collectionEvent.TaskId, collectionEvent.TaskName);
                    break;
                case TaskEventBase taskEvent:
                    proxyStubKey = new ProxyStubKey(eventNotification.AgentId, ItemType.Task,
                        taskEvent.TaskId, taskEvent.TaskName);
                    break;
                default:
                    throw new InvalidOperationException($"Unsupported event type {eventNotification.GetType()}");
            }

            return proxyStubKey;
        }

        private async Task Workflow()
        {
            _logger?.LogInformation("Starting proxy notification service workflow");
            // Maps a parent id to the set of its child notifications still in flight. It is local
            // to the loop and gains one entry per new parent id; nothing here removes entries.
            var childInvokingNotifications =
                new Dictionary<Guid, InvokingNotifications>();
            while (!_cts.IsCancellationRequested)
            {
                try
                {
                    // After this returns, the inner loop keeps dequeuing until the queue reports
                    // empty, then waits again.
                    await _notificationQueue.WaitToRead();

                    while (!_notificationQueue.IsEmpty())
                    {
                        var notification = await _notificationQueue.Dequeue();

                        var currentAgentStateId = _agentStateId.Get(notification.AgentId);

                        // A stale notification is skipped without any entry on the result queue,
                        // unlike the missing-stub case below.
                        if (currentAgentStateId != notification.AgentStateId)
                        {
                            _logger.Warning(
                                $"Notification {notification.OrdinalId} ({notification.MessageId}) was enqueued " +
                                $"for agent {notification.AgentId} with state {notification.AgentStateId}, but current state is {currentAgentStateId}. " +
                                $"It means that previous collect was abandoned, so abandoning such notification. ");
                            continue;
                        }

                        var key = GetKey(notification);

                        // Even with no stub, the ordinal id is still reported to the result queue,
                        // blocking until that enqueue completes.
                        if (!_proxyStubCache.TryGetValue(key, out var proxyStub))
                        {
                            _logger.Warning(
                                $"{key} is not present in the proxy cache, skipping notification with messageId {notification.MessageId}");

                            _resultNotificationQueue.EnqueueAsync(notification.AgentId,
                                    notification.OrdinalId)
                                .Wait();
                            continue;
                        }

                        InvokingNotifications parentInvokingNotifications = null;
                        // The child is recorded before it is handed to the pool, so a parent
                        // notification dequeued later already sees it as in flight.
                        if (key.ParentId.HasValue)
                        {
                            if (!childInvokingNotifications.ContainsKey(key.ParentId.Value))
                            {
                                childInvokingNotifications.Add(key.ParentId.Value,
                                    new InvokingNotifications(key.ParentId.Value, key.ParentDescription, _logger));
                            }

                            parentInvokingNotifications = childInvokingNotifications[key.ParentId.Value];
                            parentInvokingNotifications.Add(notification.MessageId);
                        }

                        HashSet<Guid> dependentNotifications = null;
                        // Takes a snapshot, so only children recorded before this point are waited
                        // for. Example: with A and B in flight the snapshot is {A, B}; if A then
                        // finishes and C is added, the wait ends once B is gone.
                        if (childInvokingNotifications.TryGetValue(key.ItemId, out var childNotifications))
                        {
                            dependentNotifications = childNotifications.GetCurrentInvokingNotifications();
                        }

                        // Every captured variable is declared inside the loop body, so each
                        // closure keeps its own notification, key, stub and sets.
                        // childNotifications is null when this item has no recorded children, and
                        // then the wait is skipped.
                        await _threadWorkerPool.EnqueueAsync(() =>
                        {
                            try
                            {
                                // Blocks the worker thread, polling until none of the snapshot ids
                                // remain in flight.
                                childNotifications?.WaitForNotificationsToInvoke(dependentNotifications);
                                proxyStub.Invoke(notification);
                            }
                            catch (Exception e)
                            {
                                // Failures are logged and not rethrown, so one bad notification
                                // does not stop the pool or the loop.
                                _logger.Error(e, $"Failed to process notification for {key}");
                            }
                            finally
                            {
                                // Runs on success and failure alike, so a failed child never
                                // leaves a parent waiting for ever.
                                if (key.ParentId.HasValue)
                                {
                                    parentInvokingNotifications.Remove(notification.MessageId);
                                }
                            }
                        });
                    }
                }
                catch (Exception e)
                {
                    _logger?.LogError(e, "Failed to execute workflow iteration");
                }
            }
        }

        /// <summary>
        /// A lock-guarded set of the message ids in flight under one parent. Add is called from the
        /// loop thread, and Remove runs in the pooled work items.
        /// </summary>
        private class InvokingNotifications
        {
            private readonly HashSet<Guid> _notificationIds;
            private readonly object _lock;
            private Guid _parentId;
            private string _parentDescription;
            private ILogger _logger;

            public InvokingNotifications(Guid parentId, string parentDescription, ILogger logger)
            {
                _parentId = parentId;
                _parentDescription = parentDescription;
                _logger = logger;
                _notificationIds = new HashSet<Guid>();
                _lock = new object();
            }

            public void Add(Guid notificationId)
            {
                lock (_lock)
                {
                    _notificationIds.Add(notificationId);
                }
            }

            public void Remove(Guid notificationId)
            {
                lock (_lock)
                {
                    _notificationIds.Remove(notificationId);
                }
            }

            /// <summary>
            /// Returns a copy made under the lock, so callers can iterate it while workers keep
            /// changing the original.
            /// </summary>
            public HashSet<Guid> GetCurrentInvokingNotifications()
            {
                lock (_lock)
                {
                    return _notificationIds
                        .ToHashSet();
                }
            }

            /// <summary>
            /// An empty dependent set intersects nothing and returns at once. Otherwise it re-reads
            /// the live set and logs on each pass.
            /// </summary>
            public void WaitForNotificationsToInvoke(HashSet<Guid> dependentNotifications)
            {
                while (true)
                {
                    var currentInvokingNotifications = GetCurrentInvokingNotifications();
                    if (!currentInvokingNotifications
                            .Intersect(dependentNotifications).Any())
                    {
                        _logger?.Information($"Ready to invoke notification for {_parentDescription} {_parentId}.");
                        break;
                    }

                    _logger?.Information($"Preparing to invoke notification for {_parentDescription} {_parentId}. " +
                        $"Waiting for child notifications to be invoked ({string.Join(", ", dependentNotifications)})." +
                        $"Currently invoking notifications are {string.Join(", ", currentInvokingNotifications)}");
                    // A fixed 500 ms sleep, so a released parent can start up to that long after
                    // its last child finishes.
                    Thread.Sleep(500);
                }
            }
        }
    }
}
