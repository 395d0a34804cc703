/*
 * Passes events from any number of producers to one consumer through a bounded channel. Producers
 * wait while it is full, and Dispose cancels pending and later Enqueue and Dequeue calls through
 * one shared token.
 */
using System;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;
using SelvoVio;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

public sealed class NotificationQueue : INotificationQueue, IDisposable
{
    private readonly Channel<IEvent> _channel;
    private readonly CancellationTokenSource _cancellationTokenSource;

    public NotificationQueue() : this(MonitorServiceSettings.VcfProxyNotificationQueueCapacity)
    {
    }

    public NotificationQueue(int capacity)
    {
        _cancellationTokenSource = new CancellationTokenSource();
        // SingleReader lets the channel assume one consumer, so Dequeue, TryPeek and WaitToRead
        // must not be called concurrently.
        _channel = System.Threading.Channels.Channel.CreateBounded<IEvent>(
            new BoundedChannelOptions(capacity)
            {
                SingleReader = true,
                SingleWriter = false,
                FullMode = BoundedChannelFullMode.Wait
            });
    }

    public async Task Enqueue(IEvent @event, CancellationToken cancellationToken)
    {
        // The linked token ends the wait for space when either the caller cancels or the queue is
        // disposed; the using disposes the link after the write.
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(_cancellationTokenSource.Token,
            cancellationToken);
        await _channel.Writer.WriteAsync(@event, cts.Token);
    }

    public async Task<IEvent> Dequeue()
    {
        return await _channel.Reader.ReadAsync(_cancellationTokenSource.Token);
    }

    public bool TryPeek(out IEvent item)
    {
        return _channel.Reader.TryPeek(out item!);
    }

    public async Task WaitToRead()
    {
        // No token is passed, so disposing the queue does not end this wait.
        await _channel.Reader.WaitToReadAsync();
    }

    public bool IsEmpty()
    {
        return _channel.Reader.Count == 0;
    }

    public int Count => _channel.Reader.Count;

    public void Dispose()
    {
        _cancellationTokenSource.Cancel();
        _cancellationTokenSource.Dispose();
    }
}
