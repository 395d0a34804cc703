/*
 * Keeps a bounded set of result message ids for each registered agent and hands them out as
 * batches. EnqueueAsync takes a semaphore slot before adding an id, so an agent holds at most the
 * configured capacity of ids and producers wait when it is full. DequeueAsync waits until the set
 * has data and returns its ids as a batch; the slots stay taken until that batch's Release removes
 * the ids. RegisterAgent must run first, or both calls log an error and do nothing.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector.Vcf.Proxy.Common.Extensions;
using SelvoVio;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

public sealed class ResultNotificationQueue : IResultNotificationQueue, IDisposable
{
    /// <summary>
    /// Below this many held ids DequeueAsync waits one extra second so more ids can join the batch;
    /// it does not cap how many ids a batch gets.
    /// </summary>
    private const int EligibleBatchSize = 20;
    private readonly ILogger _logger;

    public ResultNotificationQueue(ILogger<ResultNotificationQueue> logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Per-agent pair: the set holds the pending ids and the semaphore counts the free slots, one
    /// per id the set can still take.
    /// </summary>
    private record AgentQueue(FinalizableConcurrentSet<long> Queue, SemaphoreSlim Semaphore) : IDisposable
    {
        public void Dispose()
        {
            Semaphore.Dispose();
            Queue.Dispose();
        }

        public static AgentQueue Create()
        {
            // The setting is both initial and maximum count, so every slot starts free; with a
            // capacity of 100, the 101st EnqueueAsync waits until a batch is released.
            var capacity = MonitorServiceSettings.VcfProxyResultNotificationQueueCapacity;
            return new AgentQueue(new FinalizableConcurrentSet<long>(), new SemaphoreSlim(capacity, capacity));
        }
    }

    /// <summary>
    /// Ids handed to one consumer; it keeps the agent's queue so Release can free slots after the
    /// batch has left DequeueAsync.
    /// </summary>
    private class ResultNotificationBatch : IResultNotificationBatch
    {
        private readonly AgentQueue _queue;
        private readonly Guid _agentId;
        private readonly ILogger _logger;


        public long[] MessageIds { get; }


        public ResultNotificationBatch(long[] messagesIds, AgentQueue queue, Guid agentId, ILogger logger)
        {
            MessageIds = messagesIds;
            _queue = queue;
            _agentId = agentId;
            _logger = logger;
        }

        public void Release()
        {
            // Slots are freed by the count Remove returns rather than by MessageIds.Length, and
            // zero is skipped because SemaphoreSlim.Release rejects a count below 1.
            var releasedQueueCount = _queue.Queue.Remove(MessageIds);
            if (releasedQueueCount > 0)
            {
                _queue.Semaphore.Release(releasedQueueCount);
            }
            _logger?.LogDebug("Remove {Count} result messages for agent {AgentId}", MessageIds.Length, _agentId);
        }


        /// <summary>
        /// Collapses the ids into runs whose neighbours differ by exactly one, so the result
        /// depends on the array's order. Example: [3, 4, 5, 9, 10] yields 3–5 and 9–10, [7] yields
        /// 7–7, [5, 4] yields 5–5 and 4–4, and an empty batch yields nothing.
        /// </summary>
        public IEnumerable<IdentifiersIntervalDto> GetIntervals()
        {
            if (MessageIds.Length == 0)
            {
                yield break;
            }

            IdentifiersIntervalDto intervalDto = new()
            {
                From = MessageIds.First()
            };


            for (var i = 0; i < MessageIds.Length - 1; i++)
            {
                long messageId = MessageIds[i];
                var nextId = MessageIds[i + 1];

                // A gap closes the current interval at this id and opens the next at the following
                // id; in [3, 4, 5, 9, 10] the step from 5 to 9 closes 3–5 and opens 9.
                if (nextId != messageId + 1 /* sequential */)
                {
                    intervalDto.To = messageId;
                    yield return intervalDto;

                    intervalDto = new IdentifiersIntervalDto
                    {
                        From = nextId
                    };
                }
            }

            // The interval still open after the loop gets the final id as its end, giving 9–10 in
            // the example.
            if (intervalDto.To == 0)
            {
                intervalDto.To = MessageIds.Last();
            }

            yield return intervalDto;
        }
    }

    /// <summary>
    /// One queue per agent; entries are added only by RegisterAgent and removed only by
    /// UnregisterAgent.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, AgentQueue> _agentQueues = new();

    public async Task EnqueueAsync(Guid agentId, long messageId)
    {
        // Ids for an agent with no queue are logged and dropped, not kept for later.
        if (_agentQueues.TryGetValue(agentId, out var queue) == false)
        {
            _logger?.LogError($"Failed to enqueue message {messageId}: Notification result queue not found for agent {agentId}");
            return;
        }

        // Waits while the agent already holds capacity ids; the slot is taken before the add so
        // the held ids never outnumber the semaphore's slots.
        await queue.Semaphore.WaitAsync($"Result notification queue for agent {agentId}", _logger);

        // When the set does not accept the id, the slot just taken is given back so the free count
        // keeps matching the set.
        if (queue.Queue.Add(messageId) == false)
        {
            queue.Semaphore.Release();
        }

        _logger?.LogDebug($"Enqueued message id {messageId} to the result queue for agent {agentId}");
    }

    public async Task<IResultNotificationBatch> DequeueAsync(Guid agentId, CancellationToken cancellationToken)
    {
        if (_agentQueues.TryGetValue(agentId, out var queue) == false)
        {
            _logger?.LogError("Failed to dequeue: Notification result queue not found for agent {Id}", agentId);
            return null;
        }

        // Cancellation ends only this wait; ids already in the set are left untouched.
        await queue.Queue.WaitForData().WaitAsync(cancellationToken);
        // With fewer than EligibleBatchSize ids, for example 3 of 20, the call waits one second so
        // later ids can land in the same batch.
        if (queue.Queue.Count() < EligibleBatchSize)
        {
            await Task.Delay(TimeSpan.FromSeconds(1), cancellationToken);
        }

        // Nothing here frees a slot; the ids keep their slots until the returned batch's Release.
        var messageIds = queue.Queue.Get();
        _logger?.LogDebug("Dequeued message Ids from the result queue: " + string.Join(", ", messageIds));

        // Null comes back both for an unknown agent and for an empty read, so callers must check
        // for it.
        return messageIds.Length == 0 ? null : new ResultNotificationBatch(messageIds, queue, agentId, _logger);
    }


    /// <summary>
    /// Non-waiting variant: reads at once with no wait for data and no batching delay, and returns
    /// false for an unknown agent or an empty read.
    /// </summary>
    public bool TryDequeue(Guid agentId, out IResultNotificationBatch notificationsBatch)
    {
        notificationsBatch = null;

        if (_agentQueues.TryGetValue(agentId, out var queue) == false)
        {
            _logger?.LogError("Failed to dequeue: Notification result queue not found for agent {Id}", agentId);
            return false;
        }

        var messageIds = queue.Queue.Get();

        notificationsBatch = messageIds.Length == 0 ? null : new ResultNotificationBatch(messageIds, queue, agentId, _logger);

        return notificationsBatch != null;
    }


    /// <summary>
    /// TryAdd keeps the existing queue when the agent is already registered, and the log line is
    /// written only for a new registration.
    /// </summary>
    public void RegisterAgent(Guid agentId)
    {
        if (_agentQueues.TryAdd(
                agentId, AgentQueue.Create()))
        {
            _logger?.LogInformation("Agent {Id} registered", agentId);
        }
    }

    public void UnregisterAgent(Guid agentId)
    {
        // Once removed, later EnqueueAsync and DequeueAsync calls for this agent find no queue and
        // return early.
        if (_agentQueues.TryRemove(agentId, out var queue))
        {
            var notificationsCount = queue.Queue.Count();

            _logger?.LogInformation("Agent {Id} unregistered, {Count} notifications removed", agentId, notificationsCount);


            if (notificationsCount > 0)
            {
                // Frees one slot per id still held before the semaphore and set are disposed.
                queue.Semaphore.Release(notificationsCount);
            }
            _logger?.LogTrace("Semaphore free counter {counter}", queue.Semaphore.CurrentCount);
            queue.Dispose();
        }
    }

    public void Dispose()
    {
        // Disposes every agent's semaphore and set but leaves the entries in the dictionary.
        foreach (var (_, queue) in _agentQueues)
        {
            queue.Dispose();
        }
    }
}
