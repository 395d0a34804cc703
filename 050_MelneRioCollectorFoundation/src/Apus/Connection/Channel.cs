/*
 * Abstract base types for a channel, which reports ChannelEvent notifications to its subscribers,
 * and for a revocable token that records an owner id and an issue date.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelneRio.Collector.Foundation.Apus.Connection;

[SuppressMessage("Roslynator", "RCS1046:Asynchronous method name should end with 'Async'")]
public abstract class Channel
{
    [SuppressMessage("Roslynator", "RCS1046:Asynchronous method name should end with 'Async'")]
    public abstract ulong Id { get; }

    public event EventHandler<ChannelEvent> Events;

    [SuppressMessage("Roslynator", "RCS1163:Unused parameter")]
    protected void RaiseChannelEvent(ChannelEvent @event) => Events?.Invoke(this, @event);
}

public abstract class ChannelToken
{
    public abstract ulong OwnerId { get; }

    public abstract DateTime IssueDate { get; }

    public abstract void Revoke();
}
