/*
 * Backs a message queue with a bounded channel that holds up to 1000 items; many threads may
 * enqueue, but only one consumer may read. Close completes the writer, which ends the read stream
 * once buffered messages drain.
 */
#nullable enable
using MelneRio.Agent.Interface.Common;

namespace MelneRio.Interface.Common;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Channels;

public class ChannelMessageQueue<TMessage> : IMessageQueue<TMessage>
{
    const int MaxQueueLength = 1000;

    private readonly Channel<TMessage> _channel = Channel.CreateBounded<TMessage>(new BoundedChannelOptions(MaxQueueLength)
    {
        SingleReader = true,
        SingleWriter = false
    });

    public void Enqueue(TMessage message)
    {
        // TryWrite returns false when the channel is full or closed, and that result is ignored,
        // so such messages are dropped.
        _channel.Writer.TryWrite(message);
    }

    /// <inheritdoc/>
    public IAsyncEnumerable<TMessage> Read(CancellationToken cancellationToken) =>
        _channel.Reader.ReadAllAsync(cancellationToken);

    public void Close()
    {
        _channel.Writer.Complete();
    }
}
