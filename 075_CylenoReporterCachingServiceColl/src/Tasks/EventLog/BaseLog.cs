/*
 * Shared base for persisted log objects. It holds a mutable state record and writes that whole
 * record through a newly created event-log repository on demand. When a derived class reports
 * completion, it raises an async Finished event. Derived classes change State, save it, then call
 * the finish helper.
 */
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.EventLog;

public abstract class BaseLog<TState> : IFinished where TState : ILogState
{
    protected readonly TState State;
    protected readonly IRepositoryFactory RepositoryFactory;

    private readonly AsyncEventInvoker _eventInvoker;

    protected BaseLog(TState initialState, IRepositoryFactory repositoryFactory)
    {
        State = initialState;
        RepositoryFactory = repositoryFactory;

        _eventInvoker = new AsyncEventInvoker();
    }

    public event AsyncEventHandler<FinishEventArgs>? Finished;

    /// <summary>
    /// Builds the event arguments from the caller's id and end time and hands the Finished
    /// subscribers to the invoker.
    /// </summary>
    protected virtual async Task InternalFinishAsync(Guid id, DateTime endTime, CancellationToken cancellationToken)
    {
        await _eventInvoker.InvokeAsync(Finished, new FinishEventArgs(id, endTime), cancellationToken);
    }

    /// <summary>
    /// Each save opens a repository, writes the current State, and disposes the repository when the
    /// write completes.
    /// </summary>
    protected virtual async Task InternalSaveCurrentStateAsync(CancellationToken cancellationToken)
    {
        using var repository = RepositoryFactory.CreateEventLogRepository();
        await repository.Value.WriteLogStateAsync(State, cancellationToken);
    }
}
