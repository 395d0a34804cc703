/*
 * Collects record add, update and remove events in arrival order and hands them out in batches no
 * larger than the configured size. Build converts the oldest records, under the lock, into
 * composition records and returns them with a reference back to the builder. Complete on that
 * result then removes exactly that many entries from the front. Because additions only append,
 * events that arrive between Build and Complete stay queued behind the sent batch. Callers must
 * keep one Build/Complete pair in flight at a time, or the same prefix could be sent and removed
 * twice.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Collector;
using MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

namespace MelneRio.Collector.Vcf.Proxy.Items;

internal class CompositionEventBuilder
{
    private readonly int _maxCount;
    private readonly ILogger _logger;
    private readonly List<RecordEventBase> _notifications = new();
    private readonly object _lock = new();
    
    public CompositionEventBuilder(int maxCount, ILogger logger)
    {
        _maxCount = maxCount;
        _logger = logger;
    }

    public bool IsEmpty
    {
        get
        {
            lock (_lock)
            {
                return _notifications.Count == 0;
            }
        }
    }
    
    public bool SizeExceeded
    {
        get
        {
            lock (_lock)
            {
                // True once the queue holds maxCount or more entries; with maxCount 100, the
                // hundredth add makes it true.
                return _notifications.Count >= _maxCount;
            }
        }
    }
    
    public void AddNotification(RecordEventBase notification)
    {
        // An event without a record is dropped with a warning, and the caller gets no signal that
        // it was dropped.
        if (notification.Record == null)
        {
            _logger.Warning("There was an attempt to save null to the composition batch");
            return;
        }
        
        lock (_lock)
        {
            _notifications.Add(notification);
        }
    }
    
    public CompositionSetEventData Build()
    {
        lock (_lock)
        {
            // Take caps the batch: with 150 queued and maxCount 100, 100 are sent and 50 wait for
            // the next Build.
            return new CompositionSetEventData
            {
                Builder = this,
                Records = _notifications.Take(_maxCount).Select(Convert).ToList()
            };
        }
    }
    private ICompositionRecord Convert(RecordEventBase notification)
    {
        return new CompositionRecordExpandedItem
        {
            Kind = GetRecordKind(notification),
            Value = notification.Record,
            AgentId = notification.AgentId,
            MessageId = notification.MessageId,
            OrdinalId = notification.OrdinalId
        };
    }

    private ECompositionRecordKind GetRecordKind(RecordEventBase notification)
    {
        return notification switch
        {
            RecordAddedEvent => ECompositionRecordKind.Added,
            RecordUpdatedEvent => ECompositionRecordKind.Updated,
            RecordRemovedEvent => ECompositionRecordKind.Removed,
            _ => throw new ArgumentOutOfRangeException(nameof(notification), notification, $"Unknown record event type {notification.GetType()}")
        };
    }
    
    private void RemoveFromStart(int count)
    {
        lock (_lock)
        {
            _notifications.RemoveRange(0, count);
        }
    }
    
    public class CompositionSetEventData
    {
        public required CompositionEventBuilder Builder { get; init; }
        public required List<ICompositionRecord> Records { get; init; }

        public void Complete()
        {
            Builder.RemoveFromStart(Records.Count);
        }
    }
}
