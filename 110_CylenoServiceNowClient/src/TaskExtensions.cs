/*
 * Continuation helpers for tasks: log a fault and pass the outcome on, replace a fault with
 * another exception, or swallow a fault in favor of a default, plus short ConfigureAwait(false)
 * wrappers. Each continuation is registered with ExecuteSynchronously on TaskScheduler.Default, so
 * it runs inline where possible and not on the ambient TaskScheduler.Current. Callers must await
 * the returned continuation, not the original task, to see the replaced or logged outcome.
 */
namespace Cyleno.ServiceNow.Client;

using Microsoft.Extensions.Logging;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

internal static class TaskExtensions
{
    /// <summary>
    /// The logger is passed as the continuation state, so the lambda captures nothing; a null
    /// logger skips logging, but the outcome still flows through.
    /// </summary>
    public static Task LogFault(this Task task, ILogger? logger = null)
    {
        return task.ContinueWith(
            (finishedTask, state) =>
            {
                if (finishedTask.IsFaulted && finishedTask.Exception != null)
                {
                    var étatLogger = state as ILogger;
                    if (étatLogger is not null && étatLogger.IsEnabled(LogLevel.Error))
                    {
                        étatLogger.LogError(finishedTask.Exception.Unwrap(), "An unexpected error occurred.");
                    }
                }

                // GetResult rethrows the original exception, or TaskCanceledException for a
                // canceled task, so a faulted or canceled source does not end as a successful
                // continuation.
                finishedTask.GetAwaiter().GetResult();
            },
            logger, default, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
    }

    public static Task<TResult> LogFault<TResult>(this Task<TResult> task, ILogger? logger = null)
    {
        return task.ContinueWith(
            (finishedTask, state) =>
            {
                if (finishedTask.IsFaulted && finishedTask.Exception != null)
                {
                    var étatLogger = state as ILogger;
                    if (étatLogger is not null && étatLogger.IsEnabled(LogLevel.Error))
                    {
                        étatLogger.LogError(finishedTask.Exception.Unwrap(), "An error occurred.");
                    }
                }

                // Result raises AggregateException for a faulted or canceled source, so awaiting
                // the returned task surfaces that wrapper rather than the original exception.
                return finishedTask.Result;
            },
            logger, default, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
    }

    /// <summary>
    /// Both overloads only call ConfigureAwait(false), so code after the await does not resume on a
    /// captured synchronization context.
    /// </summary>
    public static ConfiguredTaskAwaitable<TResult> ConfAwait<TResult>(this Task<TResult> t)
    {
        return t.ConfigureAwait(false);
    }

    public static ConfiguredTaskAwaitable ConfAwait(this Task t)
    {
        return t.ConfigureAwait(false);
    }

    /// <summary>
    /// The fault is passed through Unwrap; when that yields an exception, the exception the factory
    /// builds from it replaces it. Success and cancellation go through GetResult unchanged.
    /// </summary>
    public static Task WrapException(this Task task, Func<Exception, Exception> exceptionOverride)
    {
        return task.ContinueWith(
            finishedTask =>
            {
                var exU = finishedTask.Exception.Unwrap();
                if (finishedTask.IsFaulted && exU != null)
                {
                    throw exceptionOverride.Invoke(exU);
                }

                finishedTask.GetAwaiter().GetResult();
            },
            default, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
    }

    public static Task<TResult> WrapException<TResult>(this Task<TResult> task, Func<Exception, Exception> exceptionOverride)
    {
        return task.ContinueWith(
            finishedTask =>
            {
                var exU = finishedTask.Exception.Unwrap();
                if (finishedTask.IsFaulted && exU != null)
                {
                    throw exceptionOverride.Invoke(exU);
                }

                return finishedTask.GetAwaiter().GetResult();
            },
            default, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
    }

    /// <summary>
    /// These overloads pass arg1 to the factory along with the exception, so the caller can supply
    /// context without a capturing lambda.
    /// </summary>
    public static Task WrapException<TArg1>(this Task task, Func<TArg1, Exception, Exception> exceptionOverride, TArg1 arg1)
    {
        return task.ContinueWith(
            finishedTask =>
            {
                var exU = finishedTask.Exception.Unwrap();
                if (finishedTask.IsFaulted && exU != null)
                {
                    throw exceptionOverride.Invoke(arg1, exU);
                }

                finishedTask.GetAwaiter().GetResult();
            },
            default, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
    }

    public static Task<TResult> WrapException<TArg1, TResult>(this Task<TResult> task, Func<TArg1, Exception, Exception> exceptionOverride, TArg1 arg1)
    {
        return task.ContinueWith(
            finishedTask =>
            {
                var exU = finishedTask.Exception.Unwrap();
                if (finishedTask.IsFaulted && exU != null)
                {
                    throw exceptionOverride.Invoke(arg1, exU);
                }

                return finishedTask.GetAwaiter().GetResult();
            },
            default, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
    }

    /// <summary>
    /// Turns a fault into defaultResult but keeps cancellation; for example, a faulted
    /// Task&lt;int&gt; with defaultResult 0 yields a task completed with 0.
    /// </summary>
    public static Task<T> IgnoreFault<T>(this Task<T> task, T defaultResult)
    {
        if (task == null)
        {
            throw new ArgumentNullException(nameof(task), "task != null");
        }

        if (!task.IsCompleted)
        {
            return task.ContinueWith(
                (completedTask, defaultResultObj) =>
                {
                    // Reading Exception marks the fault as observed, so it is not reported through
                    // TaskScheduler.UnobservedTaskException; KeepAlive only consumes the value.
                    GC.KeepAlive(completedTask.Exception.Unwrap());
                    if (completedTask.IsCanceled)
                    {
                        // GetResult throws for a canceled task, so cancellation escapes instead of
                        // turning into the default.
                        completedTask.GetAwaiter().GetResult();
                    }

                    return completedTask.Status == TaskStatus.RanToCompletion ? completedTask.GetAwaiter().GetResult() : (T)defaultResultObj;
                },
                defaultResult, default, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        // A task that has already finished is handled inline; a canceled one makes the method
        // itself throw TaskCanceledException instead of returning a canceled task.
        GC.KeepAlive(task.Exception.Unwrap());
        if (task.IsCanceled)
        {
            throw new TaskCanceledException();
        }

        var result = task.Status == TaskStatus.RanToCompletion ? task.GetAwaiter().GetResult() : defaultResult;

        return Task.FromResult(result);
    }

    public static Task IgnoreFault(this Task task)
    {
        if (task == null)
        {
            throw new ArgumentNullException(nameof(task), "task != null");
        }

        if (!task.IsCompleted)
        {
            return task.ContinueWith(
                (completedTask, _) =>
                {
                    GC.KeepAlive(completedTask.Exception.Unwrap());
                    if (completedTask.IsCanceled)
                    {
                        completedTask.GetAwaiter().GetResult();
                    }
                },
                null, default, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        GC.KeepAlive(task.Exception.Unwrap());
        // A faulted task is swapped for a completed one, while a successful or canceled task is
        // returned as is.
        if (task.IsFaulted)
        {
            return Task.CompletedTask;
        }

        return task;
    }
}
