using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Abstract.Logger;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.Store;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using Cyleno.Deployment.Implementation.Tasks;

namespace Cyleno.Deployment.Implementation.Core;

/// <summary>
/// How a run of a task list ended: completed, stopped to go on later at ResumeAt, or failed with Error (an error
/// that no scope's error list handled).
/// </summary>
public class TaskListOutcome
{
    public EActivityState State { get; init; }

    public Guid? ResumeAt { get; init; }

    public Exception Error { get; init; }
}

public class ScopeFactory : IScopeFactory
{
    public TaskListScope Create(TaskList taskList) => new(taskList);
}

/// <summary>
/// Runs the items of a task list in order on the activity's store. A failing item sends the run to the error
/// list of the innermost scope around it; with none around it the run fails.
/// </summary>
public class TaskListScope
{
    private readonly IReadOnlyList<ControlFlowItemDto> _items;
    private readonly Dictionary<Guid, int> _positions;

    public TaskListScope(TaskList taskList)
    {
        _items = taskList.Items;
        _positions = new Dictionary<Guid, int>();
        for (var i = 0; i < _items.Count; i++)
            _positions.Add(_items[i].Guid, i);
    }

    public async Task<TaskListOutcome> Run(ActivityContext context, ITaskExecutorFactory executorFactory, ITaskSharedStore store,
        Guid? startGuid, ILogger logger, CancellationToken cancellationToken)
    {
        var position = startGuid.HasValue ? PositionOf(startGuid.Value) : 0;
        while (position < _items.Count)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var item = _items[position];
            try
            {
                switch (item)
                {
                    case ActionItemDto action:
                        var task = executorFactory.Create(action, context.GetAccessor(action.ExecutionTransport));
                        await task.Start(store);
                        position++;
                        break;
                    case JumpItemDto jump:
                        position = jump.ConditionKey == null || Convert.ToBoolean(store.Get(jump.ConditionKey)) == jump.JumpIf
                            ? PositionOf(jump.Target)
                            : position + 1;
                        break;
                    case SwitchItemDto switchItem:
                        var value = store.Get(switchItem.ValueKey);
                        var match = switchItem.Cases.FirstOrDefault(c => ValuesEqual(value, store.Get(c.ValueKey)));
                        position = PositionOf(match?.Target ?? switchItem.Default);
                        break;
                    case ForEachItemDto forEach:
                        var values = new StoreValueListReader(store).Read<object>(forEach.ListKey);
                        var index = store.TryGetValue(forEach.IndexKey, out var last) ? (int)last + 1 : 0;
                        if (index < values.Count)
                        {
                            store.Set(forEach.CurrentKey, values[index]);
                            store.Set(forEach.IndexKey, index);
                            position++;
                        }
                        else
                        {
                            store.DeletePath(forEach.IndexKey);
                            position = PositionOf(forEach.End);
                        }
                        break;
                    case ContinueLaterItemDto continueLater:
                        return new TaskListOutcome { State = EActivityState.InProcess, ResumeAt = continueLater.Target };
                    case FinishItemDto:
                        return new TaskListOutcome { State = EActivityState.Completed };
                    default:
                        position++;
                        break;
                }
            }
            catch (Exception ex) when (!(ex is OperationCanceledException && cancellationToken.IsCancellationRequested))
            {
                context.LastException = ex;
                if (item.Scopes.Count == 0)
                {
                    logger.WriteLine(2, nameof(TaskListScope), $"Activity {context.ActivityGuid} failed: {ex.GetErrorsOneLine()}");
                    return new TaskListOutcome { State = EActivityState.Completed, Error = ex };
                }
                logger.WriteLine(3, nameof(TaskListScope), $"Activity {context.ActivityGuid}: {ex.GetErrorsOneLine()}; the scope's error list runs.");
                var scope = (ScopeItemDto)_items[PositionOf(item.Scopes[^1])];
                position = PositionOf(scope.ErrorList);
            }
        }

        return new TaskListOutcome { State = EActivityState.Completed };
    }

    private int PositionOf(Guid guid)
        => _positions.TryGetValue(guid, out var position)
            ? position
            : throw new InvalidOperationException($"The task list has no item {guid}.");

    /// <summary>
    /// Numbers are equal by value whatever their type (an exit code stored as long equals the int it is compared
    /// with); other values by Equals.
    /// </summary>
    internal static bool ValuesEqual(object left, object right)
    {
        if (left is IConvertible && right is IConvertible && IsNumber(left) && IsNumber(right))
            return Convert.ToDecimal(left) == Convert.ToDecimal(right);
        return Equals(left, right);
    }

    private static bool IsNumber(object value)
        => value is byte or sbyte or short or ushort or int or uint or long or ulong or float or double or decimal;
}
