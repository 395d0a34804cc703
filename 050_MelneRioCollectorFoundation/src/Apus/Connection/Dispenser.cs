/*
 * Abstract source of channels, identified by an id and exposing a status. Take obtains a channel
 * under a cancellation token, Release hands a channel back, and Dismiss takes an erase flag.
 * Status changes are reported through Events as DispenserStatusChangedEvent, which carries the
 * dispenser id together with the new and the previous status.
 */
using System.Diagnostics.CodeAnalysis;

using MelneRio.Collector.Foundation.Apus.Dust.Cancellation;

namespace MelneRio.Collector.Foundation.Apus.Connection;

[SuppressMessage("Roslynator", "RCS1046:Asynchronous method name should end with 'Async'",
                 Justification = "API for data collector plugins")]
[SuppressMessage("Design", "CA1062:Direct input value checking disabled here",
                 Justification = "API for data collector plugins")]
public abstract class Dispenser
{
    public abstract ulong Id { get; }

    public abstract DispenserStatus Status { get; }

    [SuppressMessage("Roslynator", "RCS1046:Async suffix",
                     Justification = "Exceptional case")]
    public abstract Task<Channel> Take(CancellationToken cancellation);

    public abstract Task Release(Channel channel);

    public abstract Task Dismiss(bool erase);

    public event EventHandler<DispenserEvent> Events;

    /// <summary>
    /// Uses the dispenser itself as the sender, and does nothing when there are no subscribers.
    /// </summary>
    protected void RaiseEvent(DispenserEvent @event) => Events?.Invoke(this, @event);
}

public abstract class DispenserEvent(ulong id)
{
    public ulong Id { get; } = id;
}

/// <summary>
/// Example: a change from status A to status B is reported with Novel = B and Previous = A.
/// </summary>
public class DispenserStatusChangedEvent(ulong id, DispenserStatus novel, DispenserStatus previous) :
             DispenserEvent(id)
{
    public DispenserStatus Novel { get; } = novel;

    public DispenserStatus Previous { get; } = previous;
}
