/*
 * Buffers record events for one collection and delivers them as batches to subscribers of the
 * Updated COM event. Invoke adds each record event to the CompositionEventBuilder. It then flushes
 * at once when the batch is full or the event was not a record event; otherwise it hands the stub
 * to the flush queue. Flush uses a single-slot semaphore to send one batch at a time, raises
 * Updated, and acknowledges each record to the result queue and notifications log. Only after that
 * does it remove the batch from the builder, so a batch whose delivery throws stays buffered for
 * the next flush.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Foundation;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Vcf.Proxy.ChangeSets;
using MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;
using MelneRio.Collector.Vcf.Proxy.Common.Extensions;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;
using MelneRio.Collector.Vcf.Proxy.Logs;

namespace MelneRio.Collector.Vcf.Proxy.Items;

/// <summary>
/// Exposes ICompositionEvents as the COM source interface, so COM clients can sink the Updated
/// event.
/// </summary>
[ComSourceInterfaces(typeof(ICompositionEvents))]
public class CompositionProxyStub : IComposition
{
    /// <summary>
    /// Single-slot gate so only one Flush builds, sends and completes a batch at a time.
    /// </summary>
    private readonly SemaphoreSlim _semaphore = new(1, 1);
    private readonly Guid _collectionId;
    private readonly string _collectionName;
    private readonly CompositionEventBuilder _eventBuilder;
    private readonly ILogger _logger;
    private readonly CancellationTokenSource _cts = new();
    private readonly IResultNotificationQueue _resultNotificationQueue;
    private readonly INotificationsLogger _notificationsLogger;
    private readonly ICompositionFlushQueue _compositionFlushQueue;

    public CompositionProxyStub(
        int size,
        Guid collectionId,
        string collectionName,
        IResultNotificationQueue resultNotificationQueue,
        ILogger logger,
        INotificationsLogger notificationsLogger,
        ICompositionFlushQueue compositionFlushQueue)
    {
        Size = size;
        _collectionId = collectionId;
        _collectionName = collectionName;
        _logger = logger;
        _notificationsLogger = notificationsLogger;
        _compositionFlushQueue = compositionFlushQueue;
        _resultNotificationQueue = resultNotificationQueue;
        
        _eventBuilder = new CompositionEventBuilder(size, logger);
    }

    public int Size { get; }
    public void Close() { }

    public bool IsCollectingCycleUnified => false;

    public DateTime? FlushTime { get; set; }

    public bool IsEmpty => _eventBuilder.IsEmpty;

    public bool Invoke(IEvent notificationEvent)
    {
        try
        {
            var isEventAccepted = false;
            
            if (notificationEvent is RecordEventBase recordEvent)
            {
                _eventBuilder.AddNotification(recordEvent);
                isEventAccepted = true;
            }
            
            // A non-record event is not buffered, returns false and still flushes whatever is
            // pending; a full batch is also flushed here instead of going to the queue.
            if (_eventBuilder.SizeExceeded || !isEventAccepted)
            {
                Flush();
            }
            else
            {
                _compositionFlushQueue.Enqueue(this);
            }
            
            return isEventAccepted;
        }
        catch (Exception ex)
        {
            _logger.Error(ex, $"Failed to invoke notification {notificationEvent.MessageId}");
            throw;
        }
    }

    public void Flush()
    {
        // Cheap check before taking the semaphore; the built batch is checked again for zero
        // records because another flush may have emptied the builder in between.
        if (_eventBuilder.IsEmpty)
        {
            return;
        }
        
        _semaphore.Wait($"Flushing the composition stub for collection {_collectionName} ({_collectionId})", _logger);
        
        try
        {
            var eventData = _eventBuilder.Build();
            if (eventData.Records.Count == 0)
            {
                return;
            }
            
            // With no subscriber the records are not sent, but they are still acknowledged and
            // removed below.
            if (UpdatedEventImpl == null)
            {
                _logger.Warning($"Composition event Updated is not subscribed. Ignored notifications for collection {_collectionName} ({_collectionId})");
            }
            else
            {
                // Failures are logged with the full payload and rethrown so RetryHelper sees them;
                // the retry count argument is 3.
                RetryHelper.Retry(() =>
                {
                    try
                    {
                        var cpStopWatch = Stopwatch.StartNew();
                        UpdatedEventImpl?.Invoke(_collectionId, new CompositionSetItem
                        {
                            Records = eventData.Records
                        });
                        
                        _logger.LogInformation(
                            $"Called CompositionSet.Updated event for collection {_collectionName} ({_collectionId}) with {eventData.Records.Count} records in {cpStopWatch.ElapsedMilliseconds}ms. {GetBatchDescription(eventData)}");
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex, $"Failed to invoke composition event. Sent payload: {SerializeEventData(eventData)}");
                        throw;
                    }
                }, 3);
            }

            // Each record is acknowledged synchronously by blocking on EnqueueAsync, using the
            // agent and ordinal ids that the builder copied in.
            foreach (var record in eventData.Records)
            {
                if (record is CompositionRecordExpandedItem item)
                {
                    _resultNotificationQueue.EnqueueAsync(item.AgentId, item.OrdinalId).Wait();
                    _notificationsLogger.Log(new NotificationInvokedLog(item.MessageId));
                }
            }
            
            // Runs only after delivery and acknowledgement; if anything above throws, the outer
            // catch logs it and the records remain queued.
            eventData.Complete();
        }
        catch (Exception ex)
        {
            _logger.Error(ex, $"Failed to periodic invoke CompositionSet.Updated event for collection {_collectionName} ({_collectionId})");
        }
        finally
        {
            _semaphore.Release();
        }
    }

    /// <summary>
    /// Makes three passes over the batch, one per kind, for the log summary, e.g. "Created 2,
    /// updated 1, removed 0".
    /// </summary>
    private string GetBatchDescription(CompositionEventBuilder.CompositionSetEventData eventData)
    {
        var addedRecords = eventData.Records.Count(x => x.Kind == ECompositionRecordKind.Added);
        var updatedRecords = eventData.Records.Count(x => x.Kind == ECompositionRecordKind.Updated);
        var removedRecords = eventData.Records.Count(x => x.Kind == ECompositionRecordKind.Removed);
        
        return $"Created {addedRecords}, updated {updatedRecords}, removed {removedRecords}";
    }
    
    private string? SerializeEventData(CompositionEventBuilder.CompositionSetEventData eventData)
    {
        // Puts each record's JSON-serialised value on its own line; the first record follows
        // "records:" with no line break.
        var sb = new StringBuilder();
        sb.Append("records:");
        foreach (var record in eventData.Records)
        {
            sb.AppendLine($"Kind: {record.Kind}, value: {JsonSerializer.Serialize(record.Value)}");
        }
        return sb.ToString();
    }

    /// <summary>
    /// Custom accessors log each subscription change and forward it to the private
    /// UpdatedEventImpl, which is what Flush reads.
    /// </summary>
    public event CompositionSetUpdatedDelegate Updated
    {
        add
        {
            _logger.Information($"Subscribed to Composition.Updated event for collection {_collectionName} ({_collectionId})");
            UpdatedEventImpl += value;
        }
        remove
        {
            _logger.Information($"Unsubscribed from Composition.Updated event for collection {_collectionName} ({_collectionId})");
            UpdatedEventImpl -= value;
        }
    }

    /// <summary>
    /// Does not flush; records still buffered at disposal are only reported with a warning.
    /// </summary>
    public void Dispose()
    {
        _logger.Information($"Disposing composition set for collection {_collectionName} ({_collectionId}) ");
        _cts.Cancel();
        if (!_eventBuilder.IsEmpty)
        {
            _logger.Warning($"Composition proxy for {_collectionName} ({_collectionId}) was not empty when disposed");
        }
    }

    private event CompositionSetUpdatedDelegate UpdatedEventImpl;
}
