/*
 * Pulls notification messages for one agent from a remote contract and turns each one into an
 * event on the notification queue, in ordinal order. StartWorkflow launches a background loop that
 * first waits on a static semaphore keyed by agent id, so only one such loop runs per agent across
 * all instances. Each pass takes a worker slot from the concurrency limiter. It then decides
 * whether there is data, either from the repository flag or from a periodic manual probe of the
 * remote. Next it fetches a batch after the last processed ordinal, maps each message and enqueues
 * it. The ordinal cursor is the state shared by the probe, the fetch and the enqueue loop, and it
 * is only advanced after a message is enqueued.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;
using MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;
using MelneRio.Collector.Vcf.Proxy.Common.Converters;
using MelneRio.Collector.Vcf.Proxy.Common.Extensions;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;
using MelneRio.Collector.Vcf.Proxy.Items;
using MelneRio.Collector.Vcf.Proxy.Logs;
using MelneRio.Collector.Vcf.Proxy.Services;
using SelvoVio;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

public sealed class RecordHandlerService : IDisposable, IRecordHandlerService
{
    /// <summary>
    /// Static and keyed by agent id with a single slot. A second instance started for the same
    /// agent blocks here until the first one's finally block releases it.
    /// </summary>
    private static readonly KeyedSemaphore<Guid> WorkflowSemaphore = new(initialCount: 1, maxCount: 1);

    private readonly INotificationQueue _notificationQueue;
    private readonly IRecordMessageNotificationRepository _recordMessageNotificationRepository;
    private readonly IVcfProxyProvider _proxyProvider;
    private readonly RecordHandlerConcurrencyLimiter _recordHandlerConcurrencyLimiter;
    private readonly Guid _agentId;
    private readonly IAgentStateId _agentStateId;
    private readonly ILogger<RecordHandlerService> _logger;
    private readonly INotificationsLogger _notificationsLogger;
    private readonly ICollectorProxyNotifier _collectorProxyNotifier;
    /// <summary>
    /// Replaced on every successful StartWorkflow. Reads and writes in Start and Stop happen under
    /// _lock.
    /// </summary>
    private CancellationTokenSource _cts;
    private Task _workflowTask;
    /// <summary>
    /// Ordinal of the last message that reached the queue, with 0 meaning none yet. A failure
    /// mid-batch leaves it at the last enqueued message, so the next fetch resumes at the one that
    /// failed.
    /// </summary>
    private long _lastProcessedMessageOrdinalId;
    private readonly object _lock = new();
    /// <summary>
    /// Time of the last positive check for data. HasDataToProcessAsync uses it to decide when the
    /// repository flag alone is no longer trusted and a manual probe is due.
    /// </summary>
    private  DateTime _lastNotificationCheck = DateTime.UtcNow;

    public RecordHandlerService(
        INotificationQueue notificationQueue,
        IRecordMessageNotificationRepository recordMessageNotificationRepository,
        IVcfProxyProvider proxyProvider,
        RecordHandlerConcurrencyLimiter recordHandlerConcurrencyLimiter,
        Guid agentId,
        ILogger<RecordHandlerService> logger,
        INotificationsLogger notificationsLogger,
        ICollectorProxyNotifier collectorProxyNotifier,
        IAgentStateId agentStateId)
    {
        _notificationQueue = notificationQueue;
        _recordMessageNotificationRepository = recordMessageNotificationRepository;
        _proxyProvider = proxyProvider;
        _recordHandlerConcurrencyLimiter = recordHandlerConcurrencyLimiter;
        _agentId = agentId;
        _logger = logger;
        _notificationsLogger = notificationsLogger;
        _collectorProxyNotifier = collectorProxyNotifier;
        _agentStateId = agentStateId;
    }

    public void StartWorkflow()
    {
        // Unlocked fast path. The same test is repeated inside the lock so concurrent callers
        // still start only one loop.
        if (_workflowTask != null)
            return;

        lock (_lock)
        {
            if (_workflowTask != null)
                return;

            _cts = new CancellationTokenSource();
            // Workflow runs synchronously up to its first await and then returns its task, which
            // is stored but never awaited here.
            _workflowTask = Workflow();
        }
    }

    public void StopWorkflow()
    {
        _logger.Information("Stopping workflow...");

        // Cancels only when a source exists and is not already cancelled. Clearing _workflowTask
        // lets a later StartWorkflow create a new source and loop. That new loop still waits on
        // the agent semaphore until the old loop finishes.
        if (_cts?.IsCancellationRequested == false)
        {
            lock (_lock)
            {
                if (_cts?.IsCancellationRequested == false)
                {
                    _cts.Cancel();
                    _workflowTask = null;
                }
            }
        }

        _logger.LogInformation("Workflow stopped");
    }

    private async Task Workflow()
    {
        // The source is captured once, so a later StartWorkflow that replaces _cts does not change
        // which token governs this loop.
        var cts = _cts;
        await WorkflowSemaphore.Get(_agentId).WaitAsync("Record handler workflow", _logger);

        _logger.Information("Started notifications workflow");

        // Setting the flag up front makes the first pass fetch at once instead of waiting for the
        // manual-check interval.
        _recordMessageNotificationRepository.RegisterNotification(_agentId);

        try
        {
            while (!cts.IsCancellationRequested)
            {
                try
                {
                    bool hasResults;
                    // The worker slot is held only around the iteration and disposed before any
                    // delay, so idle waiting uses no limiter capacity.
                    using (await _recordHandlerConcurrencyLimiter.GetWorker(cts.Token))
                        hasResults = await WorkflowIteration(cts.Token);

                    // Delays only when nothing was enqueued. After a non-empty batch the loop
                    // fetches again straight away to drain the backlog.
                    if (!hasResults)
                        await Task.Delay(MonitorServiceSettings.VcfProxyRecordHandlerWaitInterval, cts.Token);
                }
                catch (Exception e)
                {
                    // Cancellation during the delay above lands here as an exception and is
                    // logged. The delay below then throws immediately on the cancelled token and
                    // leaves through the outer catch and finally.
                    _logger?.LogError(e, "Failed to execute workflow iteration");

                    await Task.Delay(MonitorServiceSettings.VcfProxyRecordHandlerWaitInterval, cts.Token);
                }
            }
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Exception during workflow finalization");
        }
        finally
        {
            _logger.Information("Finished notifications workflow");

            // Released in finally so the next workflow for this agent can acquire the semaphore
            // after any exit, including cancellation.
            WorkflowSemaphore.Get(_agentId).Release();
        }
    }

    /// <summary>
    /// Returns true at once while the repository flag is set, and refreshes the timestamp.
    /// Otherwise it only probes the remote once the manual-check interval has passed since the last
    /// positive result. For example, with a 60 s interval and the last hit 90 s ago, it probes.
    /// When the probe finds nothing, the timestamp is left unchanged, so every later call probes
    /// again until messages appear.
    /// </summary>
    private async Task<bool> HasDataToProcessAsync()
    {
        if(_recordMessageNotificationRepository.HasNotification(_agentId))
        {
            _lastNotificationCheck = DateTime.UtcNow;
            return true;
        }

        if (DateTime.UtcNow - _lastNotificationCheck > MonitorServiceSettings.VcfProxyNewMessagesManualCheckInterval)
        {
            _logger.Information("Performing manual check for new messages");

            // The size argument here is 0, against VcfProxyRequestSize for the real fetch. The
            // result is only tested for having any message.
            var liteResult = await RemoteContract.GetAsync(0, _lastProcessedMessageOrdinalId);
            if (liteResult.Messages != null && liteResult.Messages.Any())
            {
                _logger.Information("New messages found via manual check");
                // Restoring the flag means later calls return true from the cheap repository check
                // until a fetch finds the store empty again.
                _recordMessageNotificationRepository.RegisterNotification(_agentId);
                _lastNotificationCheck = DateTime.UtcNow;

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns true only when at least one message was enqueued. A false result tells the loop to
    /// sleep before the next pass.
    /// </summary>
    public async Task<bool> WorkflowIteration(CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();

        bool hasDataToProcess = await HasDataToProcessAsync();
        if (!hasDataToProcess)
        {
            return hasDataToProcess;
        }

        var sw = Stopwatch.StartNew();
        // Fetches up to VcfProxyRequestSize messages following the cursor.
        var fullResult = await RemoteContract.GetAsync(
            MonitorServiceSettings.VcfProxyRequestSize,
            _lastProcessedMessageOrdinalId);

        _logger?.LogInformation($"Got new messages with last ordinalId {_lastProcessedMessageOrdinalId} ({fullResult.Messages?.Count ?? 0} records) in {sw.Elapsed}ms");

        if (fullResult.Messages == null || fullResult.Messages.Count == 0)
        {
            _logger?.LogDebug($"No messages found for the last message {_lastProcessedMessageOrdinalId}");
            
            // reset notifications only if no more data exist in the buffer (which can be way behind new one)
            if (!fullResult.AnyMessageExists)
            {
                _logger?.LogDebug($"Resetting notifications reader since there are no messages at all");
                _recordMessageNotificationRepository.ResetNotification(_agentId);
            }
            
            // Returns false even when the flag is kept, so the loop waits one interval before
            // asking the remote again.
            return false;
        }

        foreach (var message in fullResult.Messages)
        {
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                _notificationsLogger.Log(new NotificationReceivedLog(message.MessageId));

                // Detects gaps. For example, with the cursor at 41 and an incoming 43, a warning
                // is logged, yet the message is still enqueued and the cursor moves to 43. The
                // check is skipped at 0 because the first message may carry any ordinal.
                if (_lastProcessedMessageOrdinalId != 0 &&
                    message.MessageOrdinalId != _lastProcessedMessageOrdinalId + 1)
                {
                    _logger?.LogWarning($"Incorrect message order found for an agent {_agentId}: last processed ordinal message id was {_lastProcessedMessageOrdinalId} and received {message.MessageOrdinalId}");
                }

                // Map throws on an unknown type or on data of the wrong type. The catch below logs
                // and rethrows, which abandons the rest of the batch while the cursor stays on the
                // last enqueued message.
                IEvent notification = Map(message);
                _logger?.LogDebug("Adding notification event for agent: {Event}", notification);
                await _notificationQueue.Enqueue(notification, cancellationToken);

                _logger?.LogDebug("Add notification event for agent: {Event}", notification);

                _logger?.LogDebug("Notification queue size is " + _notificationQueue.Count);

                // Advanced per message, after Enqueue completes, so the cursor never passes a
                // message that is not yet in the queue.
                _lastProcessedMessageOrdinalId = message.MessageOrdinalId;
            }
            catch (Exception e)
            {
                _logger?.LogError(e, "Failed to enqueue message");
                throw;
            }
        }

        _logger?.LogDebug("All received messages enqueued");

        return true;
    }

    /// <summary>
    /// Cancels and disposes the current source without waiting for the loop to finish.
    /// </summary>
    public void Dispose()
    {
        _cts?.Cancel();
        _cts?.Dispose();
    }

    /// <summary>
    /// Resolved from the proxy provider on every access, for this agent's id.
    /// </summary>
    private INotificationMessageContract RemoteContract => _proxyProvider.GetRemoteContract<INotificationMessageContract>(_agentId);

    /// <summary>
    /// Returns Data when its runtime type is T. Any other type throws InvalidOperationException
    /// naming the message type, the received type and the expected type.
    /// </summary>
    private T GetNotificationData<T>(NotificationMessageDto value)
    {
        if (value.Data is T notificationData)
            return notificationData;

        throw new InvalidOperationException($"For the message type {value.MessageType} received data {value.Data.GetType()} while expected {typeof(T)}");
    }

    /// <summary>
    /// The agent state id is read once per message and stamped on the event, together with the
    /// ordinal, message id and agent id. Record events also convert the record DTO; the deleted
    /// case uses the converter overload without a logger. Any message type not listed throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private IEvent Map(NotificationMessageDto value)
    {
        var agentStateId = _agentStateId.Get(_agentId);

        switch (value.MessageType)
        {
            case NotificationMessageType.RecordCreated:
                var recordAddedNotification = GetNotificationData<RecordEventDto>(value);
                return new RecordAddedEvent(
                    value.MessageOrdinalId,
                    value.MessageId,
                    _agentId,
                    agentStateId,
                    recordAddedNotification.CollectionId,
                    recordAddedNotification.CollectionName,
                    recordAddedNotification.TaskId,
                    recordAddedNotification.TaskName,
                    FromDtoConverter.Convert(recordAddedNotification.Record, _logger));
            case NotificationMessageType.RecordUpdated:
                var recordUpdatedNotification = GetNotificationData<RecordEventDto>(value);
                return new RecordUpdatedEvent(
                    value.MessageOrdinalId,
                    value.MessageId,
                    _agentId,
                    agentStateId,
                    recordUpdatedNotification.CollectionId,
                    recordUpdatedNotification.CollectionName,
                    recordUpdatedNotification.TaskId,
                    recordUpdatedNotification.TaskName,
                    FromDtoConverter.Convert(recordUpdatedNotification.Record, _logger));
            case NotificationMessageType.RecordDeleted:
                var recordRemovedNotification = GetNotificationData<RecordEventDto>(value);
                return new RecordRemovedEvent(
                    value.MessageOrdinalId,
                    value.MessageId,
                    _agentId,
                    agentStateId,
                    recordRemovedNotification.CollectionId,
                    recordRemovedNotification.CollectionName,
                    recordRemovedNotification.TaskId,
                    recordRemovedNotification.TaskName,
                    FromDtoConverter.Convert(recordRemovedNotification.Record));
            case NotificationMessageType.CollectingStarted:
                var collectingStartedNotification = GetNotificationData<CollectionEventDto>(value);
                return new CollectingStartedEvent(
                    value.MessageOrdinalId,
                    value.MessageId,
                    _agentId,
                    agentStateId,
                    collectingStartedNotification.CollectionId,
                    collectingStartedNotification.CollectionName,
                    collectingStartedNotification.TaskId,
                    collectingStartedNotification.TaskName);
            case NotificationMessageType.CollectingCompleted:
                var collectingCompletedNotification = GetNotificationData<CollectionEventDto>(value);
                return new CollectingCompletedEvent(
                    value.MessageOrdinalId,
                    value.MessageId,
                    _agentId,
                    agentStateId,
                    collectingCompletedNotification.CollectionId,
                    collectingCompletedNotification.CollectionName,
                    collectingCompletedNotification.TaskId,
                    collectingCompletedNotification.TaskName);
            case NotificationMessageType.CollectionMigrated:
                var migratedNotification = GetNotificationData<MigrationEventDto>(value);
                return new MigratedEvent(
                    value.MessageOrdinalId,
                    value.MessageId,
                    _agentId,
                    agentStateId,
                    migratedNotification.CollectionId,
                    migratedNotification.CollectionName,
                    migratedNotification.TaskId,
                    migratedNotification.TaskName,
                    migratedNotification.To);

            case NotificationMessageType.CollectionStateChanged:
                var collectionStateNotification = GetNotificationData<CollectionStateEventDto>(value);
                // A null Description still produces a StateDescriptionItem, constructed with a
                // null text.
                return new CollectionStateChangedEvent(
                    value.MessageOrdinalId,
                    value.MessageId,
                    _agentId,
                    agentStateId,
                    collectionStateNotification.CollectionId,
                    collectionStateNotification.CollectionName,
                    collectionStateNotification.TaskId,
                    collectionStateNotification.TaskName,
                    collectionStateNotification.State,
                    new StateDescriptionItem(collectionStateNotification.Description?.Description));

            case NotificationMessageType.TaskStateChanged:
                var taskStateNotification = GetNotificationData<TaskStateEventDto>(value);
                return new TaskStateChangedEvent(
                    value.MessageOrdinalId,
                    value.MessageId,
                    _agentId,
                    agentStateId,
                    taskStateNotification.TaskId,
                    taskStateNotification.TaskName,
                    taskStateNotification.State,
                    new StateDescriptionItem(taskStateNotification.Description?.Description));

            default:
                throw new ArgumentOutOfRangeException(nameof(value.MessageType), value.MessageType.ToString());
        }
    }
}
