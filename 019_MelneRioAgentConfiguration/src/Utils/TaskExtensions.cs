/*
 * Adds continuation helpers to Task and Task<TResult> that log faults, swallow or replace chosen
 * exceptions, map results and run success actions, plus a semaphore wrapper that lets one async
 * flow re-enter a lock it already holds. Each helper attaches a static continuation with
 * ExecuteSynchronously and passes its arguments through the state object. The continuation returns
 * a Task, and Unwrap yields a task that completes only when that inner task does, so returning the
 * source task passes its fault or cancellation on unchanged. Exception filters go through the
 * private Unwrap, which strips single-item AggregateException and TargetInvocationException
 * layers.
 */
namespace MelneRio.Agent.Configuration.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;

    using Microsoft.Extensions.Logging;

    public static class TaskExtensions
    {
        /// <summary>
        /// Returns a task that ends like the source, after logging a fault through logErrorFunc (or
        /// a default error entry) or logging a cancellation as a warning; with a null logger
        /// nothing is logged.
        /// </summary>
        public static Task LogFault(this Task task, ILogger logger, Action<ILogger, Exception> logErrorFunc = null)
        {
            return task.ContinueWith(
                static (finishedTask, state) =>
                {
                    ( var logger, var logErrorFunc ) = ( ValueTuple< ILogger, Action < ILogger, Exception > > ) state;
                    LogFinishedTaskError(finishedTask, logger, logErrorFunc);

                    return finishedTask;
                }, (logger, logErrorFunc), TaskContinuationOptions.ExecuteSynchronously)
                .Unwrap();
        }

        /// <summary>
        /// The continuation returns the source task itself, so after Unwrap the caller still
        /// receives the original result.
        /// </summary>
        public static Task<TResult> LogFault<TResult>(this Task<TResult> task, ILogger logger,
            Action<ILogger, Exception> logErrorFunc = null)
        {
            return task.ContinueWith(
                static (finishedTask, state) =>
                {
                    ( var logger, var logErrorFunc ) = ( ValueTuple< ILogger, Action < ILogger, Exception > > ) state;
                    LogFinishedTaskError(finishedTask, logger, logErrorFunc);

                    return finishedTask;
                }, (logger, logErrorFunc), TaskContinuationOptions.ExecuteSynchronously)
                .Unwrap();
        }

        /// <summary>
        /// Reading Task.Exception marks the fault as observed, so a task that is never awaited does
        /// not later surface it as an unobserved task exception; the continuation task itself is
        /// discarded.
        /// </summary>
        public static void Forget(this Task task)
        {
            _ = task.ContinueWith(static (finishedTask, _) =>
            {
                var exception = finishedTask.Exception;
                GC.KeepAlive(exception); // don't complain about possibly unobserved task exception

                return Task.CompletedTask;
            }, (object)null, TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        private static void LogFinishedTaskError(Task finishedTask, ILogger logger,
            Action<ILogger, Exception> logError = null)
        {
            // The callback receives the unwrapped exception, so a single fault arrives as its own
            // type instead of inside an AggregateException.
            var exception = finishedTask.Exception.Unwrap();

            if (logger is null)
                return;

            logError ??= ( l, e ) => l.LogError(e, "An error occurred");

            // A task is faulted, canceled or neither, so at most one entry is written; a task that
            // ran to completion logs nothing.
            if (finishedTask.IsFaulted && exception != null)
                logError(logger, exception);
            else if (finishedTask.IsCanceled)
                logger.LogWarning("A task was canceled");
        }

        /// <summary>
        /// Turns a Task into a Task&lt;TResult&gt; whose value comes from returnsFunc, which is
        /// called only after the source ran to completion; a fault is passed on instead of a value.
        /// </summary>
        public static Task<TResult> Returns<TResult>(this Task task, Func<TResult> returnsFunc)
        {
            return task.ContinueWith(
                static (finishedTask, state) =>
                {
                    var returnsFunc = (Func<TResult>)state;
                    if (finishedTask.IsCanceled)
                    {
                        return Task.FromCanceled<TResult>(default);
                    }

                    if (finishedTask.IsFaulted && finishedTask.Exception != null)
                    {
                        // The whole AggregateException is wrapped again, so awaiting the returned
                        // task throws that AggregateException rather than its inner exception.
                        return Task.FromException<TResult>(finishedTask.Exception);
                    }

                    return Task.FromResult(returnsFunc());
                }, returnsFunc, TaskContinuationOptions.ExecuteSynchronously)
                .Unwrap();
        }

        /// <summary>
        /// Feeds the source result into returnsFunc; Result is read only after the cancel and fault
        /// checks, so reading it does not rethrow the source fault.
        /// </summary>
        public static Task<TResult> Returns<TResultOld, TResult>(this Task<TResultOld> task,
            Func<TResultOld, TResult> returnsFunc)
        {
            return task.ContinueWith(
                    static (finishedTask, state) =>
                    {
                        var returnsFunc = (Func<TResultOld, TResult>)state;
                        if (finishedTask.IsCanceled)
                        {
                            return Task.FromCanceled<TResult>(default);
                        }

                        if (finishedTask.IsFaulted && finishedTask.Exception != null)
                        {
                            return Task.FromException<TResult>(finishedTask.Exception);
                        }

                        return Task.FromResult(returnsFunc(finishedTask.Result));
                    }, returnsFunc, TaskContinuationOptions.ExecuteSynchronously)
                .Unwrap();
        }

        /// <summary>
        /// Swallows a fault whose unwrapped exception is a TException, passes it to
        /// exceptionOverride and returns a completed task; any other fault, or a task that did not
        /// fault, comes back as the source task. Example: a fault holding one
        /// InvalidOperationException is swallowed by Catch&lt;InvalidOperationException&gt; but
        /// passes through Catch&lt;ArgumentException&gt;. If exceptionOverride throws, the returned
        /// task faults with that exception.
        /// </summary>
        public static Task Catch<TException>(this Task task, Action<TException> exceptionOverride = null,
            Boolean throwOnCancel = true)
            where TException : Exception
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                (var exceptionOverride, var throwOnCancel) = ( ValueTuple< Action < TException >, Boolean > ) state;
                if ((finishedTask.IsCanceled && throwOnCancel) || !finishedTask.IsFaulted)
                    return finishedTask;

                // A fault with several inner exceptions stays an AggregateException after Unwrap,
                // so it matches only when TException is AggregateException or a base of it.
                if (finishedTask.Exception?.Unwrap() is not TException taskException)
                    return finishedTask;

                if (exceptionOverride != null)
                    exceptionOverride(taskException);

                return Task.CompletedTask;
            }, (exceptionOverride, throwOnCancel), TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        /// <summary>
        /// The returned task follows the task that exceptionOverride returns, so the caller waits
        /// for the handler; a null handler, or a null task from it, gives an already completed
        /// task.
        /// </summary>
        public static Task CatchAsync<TException>(this Task task, Func<TException, Task> exceptionOverride = null,
            Boolean throwOnCancel = true)
            where TException : Exception
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                (var exceptionOverride, var throwOnCancel) = ( ValueTuple< Func < TException, Task>, Boolean > ) state;
                if ((finishedTask.IsCanceled && throwOnCancel) || !finishedTask.IsFaulted)
                    return finishedTask;

                if (finishedTask.Exception?.Unwrap() is not TException taskException)
                    return finishedTask;

                Task exceptionOverrideTask = exceptionOverride?.Invoke(taskException);
                if (exceptionOverrideTask == null)
                    exceptionOverrideTask = Task.CompletedTask;

                return exceptionOverrideTask;
            }, (exceptionOverride, throwOnCancel), TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        /// <summary>
        /// Every fault unwraps to some Exception, so with this form any single fault type is
        /// caught.
        /// </summary>
        public static Task Catch(this Task task, Action<Exception> exceptionOverride = null,
            Boolean throwOnCancel = true)
        {
            return task.Catch<Exception>(exceptionOverride, throwOnCancel);
        }

        public static Task CatchAsync(this Task task, Func<Exception, Task> exceptionOverride = null,
            Boolean throwOnCancel = true)
        {
            return task.CatchAsync<Exception>(exceptionOverride, throwOnCancel);
        }

        /// <summary>
        /// For a matching TException the faulted task is replaced by one holding
        /// exceptionOverride's value, or default(TResult) when no override is given; other faults
        /// and successful results pass through.
        /// </summary>
        public static Task<TResult> Catch<TResult, TException>(this Task<TResult> task,
            Func<TException, TResult> exceptionOverride = null, Boolean throwOnCancel = true)
            where TException : Exception
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                (var exceptionOverride, var throwOnCancel) = ( ValueTuple< Func < TException, TResult >, Boolean > ) state;
                if ((finishedTask.IsCanceled && !throwOnCancel) || !finishedTask.IsFaulted)
                    return finishedTask;

                if (finishedTask.Exception?.Unwrap() is not TException taskException)
                    return finishedTask;

                TResult result =
                    exceptionOverride != null ? exceptionOverride(taskException) : default(TResult);

                return Task.FromResult(result);
            }, (exceptionOverride, throwOnCancel), TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        public static Task<TResult> Catch<TResult>(this Task<TResult> task,
            Func<Exception, TResult> exceptionOverride = null, Boolean throwOnCancel = true)
        {
            return task.Catch<TResult, Exception>(exceptionOverride, throwOnCancel);
        }

        /// <summary>
        /// The action runs on the thread that completed the source, because of
        /// ExecuteSynchronously; if it throws, the returned task faults with that exception instead
        /// of completing.
        /// </summary>
        public static Task OnSuccess(this Task task, Action action)
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                var action = (Action)state;
                // In those cases the source task is returned, so after Unwrap the caller sees the
                // original fault or cancellation.
                if (finishedTask.IsCanceled || finishedTask.IsFaulted)
                    return finishedTask;

                action();

                return finishedTask;
            }, action, TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        /// <summary>
        /// The source task is returned after the action, so the caller still receives the same
        /// result.
        /// </summary>
        public static Task<TResult> OnSuccess<TResult>(this Task<TResult> task, Action<TResult> action)
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                var action = (Action<TResult>)state;
                if (finishedTask.IsCanceled || finishedTask.IsFaulted)
                    return finishedTask;

                action(finishedTask.Result);

                return finishedTask;
            }, action, TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        /// <summary>
        /// The returned task follows the task from action, so it completes only when that task does
        /// and carries its fault.
        /// </summary>
        public static Task OnSuccessAsync(this Task task, Func<Task> action)
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                var action = (Func<Task>)state;
                if (finishedTask.IsCanceled || finishedTask.IsFaulted)
                    return finishedTask;

                return action();
            }, action, TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }


        /// <summary>
        /// Peels wrappers until one of these remains: null, an AggregateException with zero or
        /// several inner exceptions, or an exception that is neither wrapper. Example:
        /// AggregateException{TargetInvocationException{IOException}} becomes the IOException,
        /// while an AggregateException with two inner exceptions is returned as is.
        /// </summary>
        private static Exception Unwrap(this Exception exception)
        {
            while (true)
            {
                if (exception == null)
                    return null;

                if (exception is AggregateException aggregateException)
                {
                    ReadOnlyCollection<Exception> innerExceptions = aggregateException.InnerExceptions;
                    if (innerExceptions != null && innerExceptions.Count == 1)
                    {
                        exception = aggregateException.InnerExceptions[0];
                        continue;
                    }
                }
                else if (exception.GetType().Name == nameof(TargetInvocationException))
                {
                    // The type is matched by name, so any exception type named
                    // TargetInvocationException is peeled; a null InnerException makes the next
                    // pass return null.
                    exception = exception.InnerException;
                    continue;
                }

                break;
            }

            return exception;
        }

        /// <summary>
        /// Call this in the async flow that will take the lock: InitAsyncLocal runs synchronously,
        /// so the map it installs stays in the caller's flow, while AcquireAsync, an async method
        /// whose own AsyncLocal assignments do not flow back, marks holdings in that same
        /// dictionary.
        /// </summary>
        public static SemaphoreLockContainer AsLock(this SemaphoreSlim semaphore)
        {
            SemaphoreLockContainer.InitAsyncLocal(semaphore);
            return new SemaphoreLockContainer(semaphore);
        }

        public class SemaphoreLockContainer
        {
            private readonly SemaphoreSlim _semaphore;

            /// <summary>
            /// Per async flow, records which semaphores that flow holds; flows started from it see
            /// the parent's dictionary until they copy it in InitAsyncLocal.
            /// </summary>
            private static readonly AsyncLocal<Dictionary<SemaphoreSlim, Boolean>> SemaphoreHeldMap =
                new AsyncLocal<Dictionary<SemaphoreSlim, Boolean>>();

            public SemaphoreLockContainer(SemaphoreSlim semaphore)
            {
                _semaphore = semaphore;
            }

            internal static void InitAsyncLocal(SemaphoreSlim semaphore)
            {
                // A flow that does not hold the semaphore yet takes its own copy of the map it
                // started with, so flows started from one parent do not share their locks.
                var map = SemaphoreHeldMap.Value;
                // When this flow already holds the semaphore, the map is kept, so a nested AsLock
                // still sees the holding and its acquire is skipped.
                if (map == null || !(map.TryGetValue(semaphore, out Boolean held) && held))
                    SemaphoreHeldMap.Value = map == null ? new Dictionary<SemaphoreSlim, Boolean>() : new Dictionary<SemaphoreSlim, Boolean>(map);
            }

            public async Task<IDisposable> AcquireAsync(CancellationToken cancel = default, ILogger logger = null,
                TimeSpan? timeout = null)
            {
                timeout ??= TimeSpan.FromDays(1);
                cancel.ThrowIfCancellationRequested();

                var map = SemaphoreHeldMap.Value;
                // A semaphore this flow already holds yields a do-nothing handle without waiting,
                // so nested acquisition in one flow does not deadlock and only the outer handle
                // releases it.
                if (map == null || map.TryGetValue(_semaphore, out Boolean semaphore) && semaphore)
                    return new DisposableAction(null);

                // Wait(0) tries to take a slot at once; only when none is free does the slower
                // wait start, wrapped in the logger's operation.
                if (!_semaphore.Wait(0, cancel))
                {
                    using (logger?.Operation(null, null, false, false, false, "Waiting for parallel tasks to complete"))
                        await _semaphore.WaitAsync(timeout.Value, cancel).ConfigureAwait(false);
                }

                // This is the dictionary installed by InitAsyncLocal, so the caller's flow sees
                // the holding even though this async method's own Value assignment is not carried
                // back.
                map[_semaphore] = true;
                SemaphoreHeldMap.Value = map;

                return new DisposableAction(() =>
                {
                    // The mark is removed before Release, so once another waiter gets the
                    // semaphore this flow no longer counts itself as holding it.
                    map.Remove(_semaphore);

                    try
                    {
                        _semaphore.Release();
                    }
                    catch (SemaphoreFullException)
                    {
                        // We're already released
                    }
                });
            }

            /// <summary>
            /// Blocks the calling thread until AcquireAsync finishes; GetResult rethrows a failure
            /// such as OperationCanceledException directly rather than inside an
            /// AggregateException.
            /// </summary>
            public IDisposable Acquire(CancellationToken cancel = default, ILogger logger = null,
                TimeSpan? timeout = null) =>
                this.AcquireAsync(cancel, logger, timeout).GetAwaiter().GetResult();

            private class DisposableAction : IDisposable
            {
                private readonly Action _dispose;

                public DisposableAction(Action disposeAction)
                {
                    _dispose = disposeAction;
                }

                public void Dispose()
                {
                    _dispose?.Invoke();
                }
            }
        }
    }
}
