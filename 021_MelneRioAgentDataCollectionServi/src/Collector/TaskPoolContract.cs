/*
 * Exposes deploy, lookup, removal and paging of tasks in the collector's task pool as a singleton
 * contract. Each task returned is converted to a TaskDto. The first time a task id is seen, a
 * state-change handler is attached and the id is registered with the subscribed-tasks service,
 * together with an event strategy type. Deploy uses push-model notifications for subscription
 * tasks, while At and List register unseen tasks with pull-model. State changes then go to the
 * notification event invoker keyed by task id, and failures are logged and rethrown.
 */
using System.Diagnostics;
using Microsoft.Extensions.Logging;
using Cyleno.SPP.Communication.TypeProvider;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages.NotificationStrategies;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector;
using MelneRio.Collector.Vcf.Proxy.Common.Converters;
using MelneRio.Net;

namespace MelneRio.Agent.DataCollectionService.Collector;

[ContractHost(ActivationMode = TypeActivationMode.Singleton)]
public sealed class TaskPoolContract : ITaskPoolContract
{
    private ICollectorAccessor _collectorAccessor;
    private ISubscribedTasksService _subscribedTasksService;
    private INotificationEventInvoker _eventInvoker;
    private IThrottlingHandler _throttlingHandler;
    private ILogger<TaskPoolContract> _logger;

    public TaskPoolContract(ICollectorAccessor collectorAccessor,
        ISubscribedTasksService subscribedTasksService,
        INotificationEventInvoker eventInvoker,
        IThrottlingHandler throttlingHandler,
        ILogger<TaskPoolContract> logger)
    {
        _collectorAccessor = collectorAccessor;
        _subscribedTasksService = subscribedTasksService;
        _eventInvoker = eventInvoker;
        _throttlingHandler = throttlingHandler;
        _logger = logger;
    }

    public TaskDto Deploy(string resource, Guid host, Guid user, string group, ETaskFeature feature, DeploymentDataDto data)
    {
        var stopwatch = new Stopwatch();

        // This stays null until deployment succeeds, so the finally log shows an empty task id
        // when the pool deploy throws.
        var taskId = default(Guid?);

        stopwatch.Start();

        try
        {
            // This is called on every Deploy attempt, before the task pool is touched.
            _throttlingHandler.ForcedDisableThrottling();

            _logger.Information($"Deploying task {resource} for {host} and user {user} with feature {feature}");

            // The deployment DTO is converted to the collector's own type before the pool receives
            // it.
            var task =
                _collectorAccessor.Get().TaskPool.Deploy(resource, host, user, group, feature, FromDtoConverter.Convert(data));

            _logger.Information($"Deployed task {resource} {task.Id} for {host} and user {user} with feature {feature}");

            taskId = task.Id;
            // The strategy type chosen from the feature applies only if this task id is not
            // already registered.
            return ConvertAndSubscribe(task, GetEventStrategyType(feature));
        }
        catch (Exception e)
        {
            _logger.Error(e, $"Failed to deploy task {resource} in TaskPool");

            throw;
        }
        finally
        {
            stopwatch.Stop();
            _logger.FunctionInfo($"Finished in {stopwatch.Elapsed} (taskId = {taskId})");
        }
    }

    /// <summary>
    /// For example, Subscription maps to PushModel, and any other value maps to PullModel.
    /// </summary>
    private EventStrategyType GetEventStrategyType(ETaskFeature taskFeature)
    {
        return taskFeature switch
        {
            ETaskFeature.Subscription => EventStrategyType.PushModel,
            _ => EventStrategyType.PullModel,
        };
    }

    /// <summary>
    /// Unlike the other methods, this has no try/catch, so failures propagate without being logged.
    /// </summary>
    public bool Contains(Guid id)
    {
        return _collectorAccessor.Get().TaskPool.Contains(id);
    }

    public TaskDto At(Guid id)
    {
        try
        {
            var task = _collectorAccessor.Get().TaskPool.At(id);

            return ConvertAndSubscribe(task);
        }
        catch (Exception e)
        {
            _logger.Error(e, $"Failed to get task from TaskPool");

            throw;
        }
    }
    
    public void Remove(Guid id)
    {
        var stopwatch = new Stopwatch();

        stopwatch.Start();

        try
        {
            // This removes the task from the pool only; the subscribed-tasks service entry for
            // this id is left as it is.
            _collectorAccessor.Get().TaskPool.Remove(id);
        }
        catch (Exception e)
        {
            _logger.Error(e, $"Failed to remove task from TaskPool");

            throw;
        }
        finally
        {
            stopwatch.Stop();
            _logger.FunctionInfo($"Finished in {stopwatch.Elapsed} (taskId = {id})");
        }
    }

    public List<TaskDto> List(PageRequest request)
    {
        try
        {
            // Paging works as in the per-task listing: skip Offset, take Limit. Only tasks on the
            // returned page are subscribed, with the default pull-model strategy.
            return _collectorAccessor
                .Get()
                .TaskPool
                .GetEnumerator()
                .ToEnumerable<ITask>()
                .Skip(request.Offset)
                .Take(request.Limit)
                .Select(x => ConvertAndSubscribe(x))
                .ToList();
        }
        catch (Exception e)
        {
            _logger.Error(e, $"Failed to enumerate tasks in TaskPool");

            throw;
        }
    }

    /// <summary>
    /// On later calls for an id that is already registered, strategyType is ignored and no new
    /// handler is attached, so the first registration decides the strategy.
    /// </summary>
    private TaskDto ConvertAndSubscribe(ITask task, EventStrategyType strategyType = EventStrategyType.PullModel)
    {
        if (!_subscribedTasksService.ContainsKey(task.Id))
        {
            // The handler ignores the id supplied by the event and reports against the captured
            // task instance.
            task.StateChanged += (taskId, state, description) =>
                OnTaskStateChanged(task, state, description);

            _subscribedTasksService.AddTask(task.Id, strategyType);
        }

        return new TaskDto
        {
            Id = task.Id,
            Uid = task.Uid,
            Name = task.Name
        };
    }

    /// <summary>
    /// The task id lets the invoker pick the strategy that was registered for this task when it was
    /// first subscribed.
    /// </summary>
    private void OnTaskStateChanged(ITask task, ETaskState state, IStateDescription stateDescription)
    {
        _eventInvoker.InvokeByTask(task.Id, strategy =>
            strategy.OnTaskStateChanged(task, state, stateDescription));
    }
}
