/*
 * Lifecycle contract shared by all iterations. Activate starts work under a cancellation token and
 * Cancel returns a task. Events report start, completion, failure, cancellation, fragment
 * boundaries and log output. Four flags expose the current state, and BeforeActivation is a
 * write-only hook that receives the iteration itself.
 */
using System;
using System.Threading;
using System.Threading.Tasks;


namespace MelneRio.Collector.Backup.Collections.Incremental;

internal interface IIteration : IDisposable
{
    event IterationStarted          Started;
    event IterationCompleted        Completed;
    event IterationFailed           Failed;
    event IterationCancelled        Cancelled;
    event FragmentEnumerationStarted FragmentStarted;
    event FragmentEnumerationEnded   FragmentEnded;
    event IterationLog              Log;

    TaskScheduler TaskScheduler { set; }

    void  Activate(CancellationToken cancellationToken);
    Task  Cancel();

    bool IsCompleted { get; }
    bool IsActive    { get; }
    bool IsRipe      { get; }
    bool IsEnded     { get; }
    
    Action<IIteration> BeforeActivation { set; }
}
