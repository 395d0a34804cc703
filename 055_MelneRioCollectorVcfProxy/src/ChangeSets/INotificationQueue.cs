/*
 * Asynchronous event queue: enqueue with cancellation, dequeue, peek without removing, wait until
 * readable, and report emptiness and count.
 */
using System.Threading.Tasks;
using System.Threading;
using MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

public interface INotificationQueue
{
    Task Enqueue(IEvent @event, CancellationToken cancellationToken);
    Task<IEvent> Dequeue();
    bool TryPeek(out IEvent item);
    Task WaitToRead();
    bool IsEmpty();
    int Count { get; }
}
