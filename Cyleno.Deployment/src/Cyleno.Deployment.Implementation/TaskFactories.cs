using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Abstract.Logger;
using Cyleno.Deployment.Implementation.Common;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.Store;
using Cyleno.Deployment.Implementation.TaskExecutionContext;

namespace Cyleno.Deployment.Implementation;

/// <summary>
/// Asks its factories in turn; the first that knows the action's task type makes the task.
/// </summary>
public class ActionTaskFactory : IActionTaskFactory
{
    private readonly IReadOnlyList<IActionTaskFactory> _factories;

    public ActionTaskFactory(IEnumerable<IActionTaskFactory> factories)
    {
        // Copied once, so the order is fixed and the first factory that matches wins.
        _factories = factories.ToList();
    }

    public bool TryCreate(ActionItemDto actionDto, IContextAccessor contextAccessor, out ITask task)
    {
        foreach (var factory in _factories)
        {
            if (factory.TryCreate(actionDto, contextAccessor, out task))
                return true;
        }
        // Left null when no factory knows the task type.
        task = null;
        return false;
    }
}

/// <summary>
/// Makes the engine's own tasks: the steps of the task list builders (log, events, errors, store values, waits,
/// file deletion and signature checks on the action's transport).
/// </summary>
public class CommonTaskFactory : IActionTaskFactory
{
    private readonly ILogger _logger;
    private readonly Dictionary<Guid, Func<ActionItemDto, TaskContext, ITaskSharedStore, Task>> _steps;

    public CommonTaskFactory(ILogger logger)
    {
        _logger = logger;
        // A duplicate action type here would make the constructor throw.
        _steps = new Dictionary<Guid, Func<ActionItemDto, TaskContext, ITaskSharedStore, Task>>
        {
            { TaskNames.Actions.Log, Log },
            { TaskNames.Actions.LogEvent, LogEvent },
            { TaskNames.Actions.LogError, LogError },
            { TaskNames.Actions.LogProgress, LogProgress },
            { TaskNames.Actions.FormatString, FormatString },
            { TaskNames.Actions.CopyStoreValue, CopyStoreValue },
            { TaskNames.Actions.Throw, Throw },
            { TaskNames.Actions.ThrowLastException, ThrowLastException },
            { TaskNames.Actions.Wait, Wait },
            { TaskNames.Actions.DeleteFile, DeleteFile },
            { TaskNames.Actions.CheckFileSignature, CheckFileSignature },
        };
    }

    public bool TryCreate(ActionItemDto actionDto, IContextAccessor contextAccessor, out ITask task)
    {
        // Only wraps the step. The context is fetched and the step run when Start is called.
        task = _steps.TryGetValue(actionDto.ActionTaskType, out var step) ? new StepTask(actionDto, contextAccessor, step) : null;
        return task != null;
    }

    private Task Log(ActionItemDto action, TaskContext ctx, ITaskSharedStore store)
    {
        // Here the first parameter is the template text itself. FormatString, by contrast, first
        // looks it up in the store.
        _logger.WriteLine(4, nameof(CommonTaskFactory), Format(store, action.ParameterKeys[0], action.ParameterKeys.Skip(1)));
        return Task.CompletedTask;
    }

    private static Task LogEvent(ActionItemDto action, TaskContext ctx, ITaskSharedStore store)
    {
        // Parameter 0 gives the event number (0 when it is absent or null). Parameter 1 gives the
        // text.
        ctx.TaskLogger.StatusLog(EventOf(store, action.ParameterKeys[0]), TextOf(store, action.ParameterKeys[1]));
        return Task.CompletedTask;
    }

    private static Task LogError(ActionItemDto action, TaskContext ctx, ITaskSharedStore store)
    {
        var error = ctx.Activity.LastException;
        var text = TextOf(store, action.ParameterKeys[1]);
        // With text "Deploy failed" and an error, the message is "Deploy failed. " followed by the
        // error list. Without text it is only the error list. Without an error it is the text,
        // which may be null.
        var message = error == null ? text : text == null ? error.GetErrorsOneLine() : $"{text}. {error.GetErrorsOneLine()}";
        ctx.TaskLogger.StatusLog(EventOf(store, action.ParameterKeys[0]), $"[error] {message}");
        return Task.CompletedTask;
    }

    private static Task LogProgress(ActionItemDto action, TaskContext ctx, ITaskSharedStore store)
    {
        // Get throws KeyNotFoundException when the key is missing. The value may be any type
        // Convert can turn into an int.
        ctx.TaskLogger.SetProgress(Convert.ToInt32(store.Get(action.ParameterKeys[0])));
        return Task.CompletedTask;
    }

    private static Task FormatString(ActionItemDto action, TaskContext ctx, ITaskSharedStore store)
    {
        store.Set(action.ResultKey, Format(store, TextOf(store, action.ParameterKeys[0]), action.ParameterKeys.Skip(1)));
        return Task.CompletedTask;
    }

    private static Task CopyStoreValue(ActionItemDto action, TaskContext ctx, ITaskSharedStore store)
    {
        // The same object is stored under both keys, so a mutable value ends up shared between
        // them.
        store.Set(action.ResultKey, store.Get(action.ParameterKeys[0]));
        return Task.CompletedTask;
    }

    private static Task Throw(ActionItemDto action, TaskContext ctx, ITaskSharedStore store)
        => throw new InvalidOperationException(TextOf(store, action.ParameterKeys[0]));

    private static Task ThrowLastException(ActionItemDto action, TaskContext ctx, ITaskSharedStore store)
    {
        // ExceptionDispatchInfo keeps the original stack trace. With no error, the step simply
        // succeeds.
        if (ctx.Activity.LastException != null)
            ExceptionDispatchInfo.Throw(ctx.Activity.LastException);
        return Task.CompletedTask;
    }

    private static async Task Wait(ActionItemDto action, TaskContext ctx, ITaskSharedStore store)
    {
        var value = store.Get(action.ParameterKeys[0]);
        // Takes either a TimeSpan or a number of seconds. For example, 1.5 waits 1500 ms.
        var interval = value is TimeSpan span ? span : TimeSpan.FromSeconds(Convert.ToDouble(value));
        // Cancelling the activity ends the wait with a cancellation exception.
        await Task.Delay(interval, await ctx.CancellationToken);
    }

    private static Task DeleteFile(ActionItemDto action, TaskContext ctx, ITaskSharedStore store)
        => ctx.GetDeploymentTransport<IFileTransport>().DeleteFile((string)store.Get(action.ParameterKeys[0]));

    private static async Task CheckFileSignature(ActionItemDto action, TaskContext ctx, ITaskSharedStore store)
    {
        // Parameters: 0 is the list of trusted entries, 1 is the file path, 2 is the revocation
        // setting as an int. The boolean outcome goes under ResultKey.
        var trusted = new StoreValueListReader(store).Read<string>(action.ParameterKeys[0]).ToArray();
        var path = (string)store.Get(action.ParameterKeys[1]);
        var revocationOffline = Convert.ToInt32(store.Get(action.ParameterKeys[2]));
        var valid = await ctx.GetDeploymentTransport<IFileTransport>().CheckFileSignature(trusted, path, revocationOffline);
        store.Set(action.ResultKey, valid);
    }

    /// <summary>
    /// The text stored under key, or the key itself when the store has none (a literal text).
    /// </summary>
    private static string TextOf(ITaskSharedStore store, string key)
        => key != null && store.TryGetValue(key, out var value) ? value?.ToString() : key;

    /// <summary>
    /// A missing key, missing value or null value gives event 0.
    /// </summary>
    private static int EventOf(ITaskSharedStore store, string key)
        => key != null && store.TryGetValue(key, out var value) && value != null ? Convert.ToInt32(value) : 0;

    private static string Format(ITaskSharedStore store, string template, IEnumerable<string> keys)
    {
        // A key the store does not hold is used as literal text. For example, "Copied {0} files"
        // with "count" holding 12 gives "Copied 12 files".
        var values = keys.Select(k => store.TryGetValue(k, out var v) ? v : k).ToArray();
        // With no arguments the template is returned as it is, so braces in it are never parsed.
        return values.Length == 0 ? template : string.Format(template, values);
    }

    private class StepTask : ITask
    {
        private readonly ActionItemDto _action;
        private readonly IContextAccessor _accessor;
        private readonly Func<ActionItemDto, TaskContext, ITaskSharedStore, Task> _step;

        public StepTask(ActionItemDto action, IContextAccessor accessor, Func<ActionItemDto, TaskContext, ITaskSharedStore, Task> step)
        {
            _action = action;
            _accessor = accessor;
            _step = step;
        }

        public Guid Guid => _action.Guid;

        public async Task Start(ITaskSharedStore store)
        {
            // Assumes the accessor yields a TaskContext. Any other ITaskContext throws
            // InvalidCastException.
            var ctx = (TaskContext)await _accessor.Get();
            await _step(_action, ctx, store);
        }
    }
}
