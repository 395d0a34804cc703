/*
 * Batches notifications by time. Add merges a message into a pending entry keyed by the message
 * itself and starts a timer. The timer first fires after 50 ms and then every interval. Each tick
 * moves all pending entries out under the lock, writes each entry's merged data and targets into
 * its message, and hands the message to the consumer action. A tick that finds nothing pending
 * stops the timer, so it runs only while messages keep arriving.
 */
using System.Collections.Concurrent;
using Cyleno.Reporter.Shared.Notifications;
using System.Threading;
using System.Linq;
using static Cyleno.StructuredLogging.LogProvider;
using static Cyleno.StructuredLogging.LogExtensions;

namespace Cyleno.Reporter.WebApiService.Notifications;

public sealed class TimeBasedNotificationsCollection : IDisposable
{
    private readonly Action<NotificationMessage> _elementConsumerAction;

    //this dictionary is needed in case if we would like to check existing message with the same data without allocations for LINQ walking
    private readonly Dictionary<NotificationMessage, MessageChain> _collection;
    private readonly ConsumeTimer _timer;
    private readonly object _collectionLock = new();

    public TimeBasedNotificationsCollection(int interval, Action<NotificationMessage> elementConsumerAction)
    {
        // The interval must be positive, because it becomes the timer period.
        if (interval <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(interval));
        }

        _elementConsumerAction = elementConsumerAction ?? throw new ArgumentNullException(nameof(elementConsumerAction));

        _collection = new Dictionary<NotificationMessage, MessageChain>();

        _timer = new ConsumeTimer(interval, Consume);
    }

    public void Add(NotificationMessage message)
    {
        lock (_collectionLock)
        {
            // A message equal, as a dictionary key, to one already pending is merged into that
            // entry instead of queued again. For example, two equal messages with data X and Y
            // give one delivery whose Data holds X and Y.
            if (!_collection.TryGetValue(message, out var item))
            {
                item = new MessageChain(message);
                _collection.Add(message, item);
            }
            else
            {
                item.Combine(message);
            }

            // Start does nothing while the timer is already running, so repeated adds do not push
            // the next tick back.
            _timer.Start();
        }
    }
    sealed class MessageChain
    {
        public HashSet<object> Data { get; }
        public IEnumerable<string> TargetClients { get; private set; }

        public MessageChain(NotificationMessage message)
        {
            // A HashSet, so equal data values collapse into one and their order is not kept.
            Data = new HashSet<object> { message.Data };
            TargetClients = message.TargetClients;
        }

        public void Combine(NotificationMessage message)
        {
            Data.Add(message.Data);
            // Targets stay a union only while both sides name clients; a null on either side means
            // all clients and stays null. For example, [a] plus [b] gives [a, b], then plus null
            // gives null, then plus [c] stays null.
            if (TargetClients != null && message.TargetClients != null)
            {
                // Union is lazy, so chained unions are evaluated only when the message is sent.
                TargetClients = TargetClients.Union(message.TargetClients);
            }
            else
            {
                TargetClients = null; //target all clients
            }
        }
    }

    private void Consume()
    {
        Dictionary<NotificationMessage, MessageChain> currentQueue;
        lock (_collectionLock)
        {
            // Stopping under the same lock that Add uses to call Start means a message added later
            // restarts the timer and is not left waiting.
            if (_collection.Count == 0)
            {
                _timer.Stop();
                return;
            }

            // Copy and clear, so the consumer runs outside the lock and Add is not blocked while
            // sending.
            currentQueue = new Dictionary<NotificationMessage, MessageChain>(_collection);
            _collection.Clear();
        }

        try
        {
            ProcessCollection(currentQueue);
        }
        catch (Exception ex)
        {
            // Errors are logged rather than escaping the timer callback.
            Log.Error(ex);
        }
    }

    private void ProcessCollection(Dictionary<NotificationMessage, MessageChain> collection)
    {
        foreach (var (message, data) in collection)
        {
            // The key message itself is changed: Data becomes an array of the merged values, so
            // even a lone message is delivered with a one-element array.
            message.Data = data.Data.ToArray();
            message.TargetClients = data.TargetClients;

            _elementConsumerAction(message);
        }
    }

    public void Dispose()
    {
        _timer?.Dispose();
    }

    sealed class ConsumeTimer : IDisposable
    {
        private readonly Timer _timer;
        private readonly int _interval;
        private readonly Action _consumeAction;

        /// <summary>
        /// 0 means stopped and 1 means running, switched atomically by Start and Stop.
        /// </summary>
        private int _running;

        public ConsumeTimer(int interval, Action consumeAction)
        {
            _interval = interval;
            _consumeAction = consumeAction;
            // Created without a schedule, so it stays idle until Start sets one.
            _timer = new Timer(OnTimerEvent);
        }

        public void Start()
        {
            //start only if not started already
            if (Interlocked.CompareExchange(ref _running, 1, 0) == 0)
            {
                _timer.Change(50, _interval); //after 50ms, then every interval
            }
        }

        public void Stop()
        {
            //stop only if not stopped already
            if (Interlocked.CompareExchange(ref _running, 0, 1) == 1)
            {
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        private void OnTimerEvent(object state)
        {
            _consumeAction();
        }

        public void Dispose()
        {
            Stop();
            _timer?.Dispose();
        }
    }
}
