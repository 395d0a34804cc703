/*
 * Start contract with a started flag; the generic form hides both Start methods with versions
 * returning a T, so implementers provide both pairs.
 */
namespace MelneRio.Collector.Foundation.Apus;

public interface IStartable
{
    bool IsStarted { get; }

    System.Threading.Tasks.Task Start();
    System.Threading.Tasks.Task Start(System.Threading.CancellationToken cancellation);
}

public interface IStartable<T> : IStartable
{
    new System.Threading.Tasks.Task<T> Start();
    new System.Threading.Tasks.Task<T> Start(System.Threading.CancellationToken cancellation);
}
