/*
 * Internal stop contract with a stopped flag; the generic form hides both Stop methods with
 * versions returning a T.
 */
namespace MelneRio.Collector.Foundation.Apus;

internal interface IStoppable
{
    bool IsStopped { get; }

    System.Threading.Tasks.Task Stop();
    System.Threading.Tasks.Task Stop(System.Threading.CancellationToken cancellation);
}

internal interface IStoppable<T> : IStoppable
{
    new System.Threading.Tasks.Task<T> Stop();
    new System.Threading.Tasks.Task<T> Stop(System.Threading.CancellationToken cancellation);
}
