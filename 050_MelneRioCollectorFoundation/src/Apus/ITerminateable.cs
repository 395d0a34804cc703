/*
 * Internal terminate contract with a terminated flag; the generic form hides both Terminate
 * methods with versions returning a T, so implementers provide both.
 */
namespace MelneRio.Collector.Foundation.Apus;

internal interface ITerminateable
{
    bool IsTerminated { get; }

    System.Threading.Tasks.Task Terminate();
    System.Threading.Tasks.Task Terminate(System.Threading.CancellationToken cancellation);
}

internal interface ITerminateable<T> : ITerminateable
{
    new System.Threading.Tasks.Task<T> Terminate();
    new System.Threading.Tasks.Task<T> Terminate(System.Threading.CancellationToken cancellation);
}
