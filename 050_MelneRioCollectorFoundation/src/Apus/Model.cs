/*
 * Declares an abstract Instance with its own state and events. It can be suspended, synchronized,
 * frozen into a Snapshot, or expanded from a resource into a DomainBuilder that produces a Domain.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Instance;

namespace MelneRio.Collector.Foundation.Apus;

public abstract class Model : Instance.Instance
{
    public event EventHandler<ModelEvent>? Events;

    public abstract ModelState State { get; }
    public abstract Task Suspend(CancellationToken cancellation);
    public abstract Task Synchronize(CancellationToken cancellation);
    public abstract DomainBuilder Expand(Object resource);
    public abstract Task<Snapshot> Freeze();
}
