/*
 * Defines the abstract lifecycle of a collector. Subclasses supply State, Catalog, Inventory and
 * the start and stop tasks. The base derives the started and stopped flags from State, and the
 * untyped IStartable Start calls forward to the typed overloads.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus;

public abstract class Collector : IStartable<CollectorState>, IStartable, IStoppable
{
    public event EventHandler<CollectorEvent>? Events;

    public abstract CollectorState State { get; }
    public abstract Catalog Catalog { get; }
    public abstract Inventory Inventory { get; }

    bool IStartable.IsStarted => (State == CollectorState.Started);

    public abstract Task<CollectorState> Start();
    public abstract Task<CollectorState> Start(CancellationToken cancellation);

    Task IStartable.Start() => Start();
    Task IStartable.Start(CancellationToken cancellation) => Start(cancellation);

    public abstract Task Stop();
    public abstract Task Stop(CancellationToken cancellation);

    public Boolean IsStopped => (State == CollectorState.Stopped);

    protected void RaiseEvent(CollectorEvent @event)
    {
        // Raising is skipped when no handler is attached, and attached handlers run synchronously
        // in subscription order.
        Events?.Invoke(this, @event);
    }
}
