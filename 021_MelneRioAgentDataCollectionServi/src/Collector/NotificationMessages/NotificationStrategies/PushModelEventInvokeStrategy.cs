/*
 * Forwards collector events to a remote events contract, tagging each call with the configured
 * agent id: record added, updated or removed, collection and task state changes, start, completion
 * and migration. Every event handler wraps its remote call in Invoke, which limits how many calls
 * run at once with a shared semaphore. Invoke logs any failure rather than rethrowing it, so a
 * failing remote never reaches the event raiser. Collection and task states are mapped to their
 * DTO enums before sending.
 */
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Agent.Interface.Network;
using MelneRio.Collector;
using MelneRio.Collector.Vcf.Proxy.Common.Converters;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages.NotificationStrategies;

/// <summary>
/// The strategy of event invokes via the push model
/// </summary>
public class PushModelEventInvokeStrategy : IEventInvokeStrategy
{
    private readonly IRemoteContractProvider _remoteContractProvider;
    private readonly IOptions<DataCollectionServiceConfig> _options;
    private readonly ILogger<PushModelEventInvokeStrategy> _logger;
    private readonly SemaphoreSlim _semaphore;

    /// <inheritdoc />
    public PushModelEventInvokeStrategy(
        IRemoteContractProvider remoteContractProvider,
        IOptions<DataCollectionServiceConfig> options,
        ILogger<PushModelEventInvokeStrategy> logger)
    {
        _remoteContractProvider = remoteContractProvider;
        _options = options;
        _logger = logger;
        // Initial and maximum counts both equal PushEventsParallelLimit, so with a limit of 4 up
        // to four pushes run at once and a fifth waits. A limit of zero or less makes the
        // SemaphoreSlim constructor throw, which fails construction.
        _semaphore = new SemaphoreSlim(_options.Value.PushEventsParallelLimit, _options.Value.PushEventsParallelLimit);
    }

    /// <inheritdoc />
    public EventStrategyType StrategyType => EventStrategyType.PushModel;

    /// <summary>
    /// The contract is fetched from the provider on every access rather than cached. Because it is
    /// read inside the Invoke lambdas, a failure to obtain it is logged like a failed call.
    /// </summary>
    private ICollectorEventsContract RemoteContract => _remoteContractProvider.GetRemoteContract<ICollectorEventsContract>();

    /// <summary>
    /// Waits synchronously, so when the limit is reached the thread raising the event blocks. The
    /// finally returns the slot whether the action succeeded or threw, which keeps the count from
    /// leaking.
    /// </summary>
    private void Invoke(string description, Action action)
    {
        _semaphore.Wait();
        try
        {
            action.Invoke();
            _logger.LogDebug("Event {Event} invoked via push model.", description);
        }
        catch (Exception e)
        {
            // The exception is swallowed after logging, so the event is dropped and not retried.
            _logger.LogError(e, "Failed to invoke {EventName} via push model", description);
        }
        finally
        {
            _semaphore.Release();
        }
    }

    /// <inheritdoc />
    public void OnCollectionRecordAdded(ITask task, ICollection collection, IRecord record)
    {
        Invoke(nameof(OnCollectionRecordAdded), () =>
        {
            // The AgentId cast and the DTO conversion both run inside the lambda, so if either
            // fails, Invoke logs the error instead of it reaching the caller.
            RemoteContract.CollectionRecordAdded((Guid)_options.Value.AgentId,
                collection.Id,
                collection.Name,
                task.Id,
                task.Name,
                record.ConvertToDto(_logger));
        });
    }

    /// <inheritdoc />
    public void OnCollectionRecordUpdated(ITask task, ICollection collection, IRecord record)
    {
        Invoke(nameof(OnCollectionRecordUpdated), () =>
        {
            RemoteContract.CollectionRecordUpdated((Guid)_options.Value.AgentId,
                collection.Id,
                collection.Name,
                task.Id,
                task.Name,
                record.ConvertToDto(_logger));
        });
    }

    /// <inheritdoc />
    public void OnCollectionRecordRemoved(ITask task, ICollection collection, IKey key)
    {
        Invoke(nameof(OnCollectionRecordRemoved), () =>
        {
            RemoteContract.CollectionRecordRemoved((Guid)_options.Value.AgentId,
                collection.Id,
                collection.Name,
                task.Id,
                task.Name,
                key.ConvertToDto(_logger));
        });
    }

    /// <inheritdoc />
    public void OnCollectionStateChanged(ITask task, ICollection collection, ECollectionState state, IStateDescription? description)
    {
        Invoke(nameof(OnCollectionStateChanged), () =>
        {
            // A missing description is sent as an empty string rather than null. An unmapped state
            // makes Convert throw inside the lambda, and Invoke catches and logs it.
            RemoteContract.CollectionStateChanged((Guid)_options.Value.AgentId,
                collection.Id,
                collection.Name,
                task.Id,
                task.Name,
                Convert(state),
                new DescriptionDto { Description = description?.Description ?? "" });
        });
    }

    /// <summary>
    /// Maps each of the nine collection states one to one onto the DTO value of the same name. Any
    /// other value throws ArgumentOutOfRangeException.
    /// </summary>
    private static EDtoCollectionState Convert(ECollectionState state)
    {
        return state switch
        {
            ECollectionState.Initial => EDtoCollectionState.Initial,
            ECollectionState.Ready => EDtoCollectionState.Ready,
            ECollectionState.Starting => EDtoCollectionState.Starting,
            ECollectionState.Running => EDtoCollectionState.Running,
            ECollectionState.Limping => EDtoCollectionState.Limping,
            ECollectionState.Suspended => EDtoCollectionState.Suspended,
            ECollectionState.Stopping => EDtoCollectionState.Stopping,
            ECollectionState.Stopped => EDtoCollectionState.Stopped,
            ECollectionState.Error => EDtoCollectionState.Error,
            _ => throw new ArgumentOutOfRangeException(nameof(state), state, "Unknown collection state value")
        };
    }

    /// <inheritdoc />
    public void OnCollectionStarted(ITask task, ICollection collection)
    {
        Invoke(nameof(OnCollectionStarted), () =>
        {
            RemoteContract.CollectionStarted((Guid)_options.Value.AgentId,
                collection.Id,
                collection.Name,
                task.Id,
                task.Name);
        });

    }

    /// <inheritdoc />
    public void OnCollectionCompleted(ITask task, ICollection collection)
    {
        Invoke(nameof(OnCollectionCompleted), () =>
        {
            RemoteContract.CollectionCompleted((Guid)_options.Value.AgentId,
                collection.Id,
                collection.Name,
                task.Id,
                task.Name);
        });
    }

    /// <inheritdoc />
    public void OnCollectionMigrated(ITask task, ICollection collection, Guid to)
    {
        Invoke(nameof(OnCollectionMigrated), () =>
        {
            RemoteContract.CollectionMigrated((Guid)_options.Value.AgentId,
                collection.Id,
                collection.Name,
                task.Id,
                task.Name,
                to);
        });
    }

    /// <inheritdoc />
    public void OnTaskStateChanged(ITask task, ETaskState state, IStateDescription? stateDescription)
    {
        Invoke(nameof(OnTaskStateChanged), () =>
        {
            RemoteContract.TaskStateChanged((Guid)_options.Value.AgentId,
                task.Id,
                task.Name,
                Convert(state),
                new DescriptionDto { Description = stateDescription?.Description ?? "" });
        });
    }

    /// <summary>
    /// Works like the collection-state mapping but has eight cases and no Starting value. Any other
    /// task state throws.
    /// </summary>
    private static EDtoTaskState Convert(ETaskState state)
    {
        return state switch
        {
            ETaskState.Initial => EDtoTaskState.Initial,
            ETaskState.Ready => EDtoTaskState.Ready,
            ETaskState.Running => EDtoTaskState.Running,
            ETaskState.Limping => EDtoTaskState.Limping,
            ETaskState.Suspended => EDtoTaskState.Suspended,
            ETaskState.Stopping => EDtoTaskState.Stopping,
            ETaskState.Stopped => EDtoTaskState.Stopped,
            ETaskState.Error => EDtoTaskState.Error,
            _ => throw new ArgumentOutOfRangeException(nameof(state), state, "Unknown task state value")
        };
    }
}
