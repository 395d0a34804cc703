/*
 * Extensions that attach a continuation to a task and reshape its outcome: they log faults, turn
 * faults into success or a fallback value, map a completed task to a result, or handle only
 * certain exception types. Each continuation runs synchronously and returns a Task, and Unwrap
 * flattens the resulting Task<Task>. When the continuation returns finishedTask itself, the
 * returned task keeps the original outcome: result, fault or cancellation. Most lambdas are static
 * and get their inputs through the state tuple instead of closures; the state is cast back to the
 * exact tuple types passed in.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using Serilog.Events;

namespace Cyleno.Reporter.Shared
{
    // ReSharper disable MemberCanBePrivate.Global
    // ReSharper disable InconsistentNaming
    public static class TaskExtensions
    {
        /// <summary>
        /// The returned task ends the same way as the input task, with logging done just before. If
        /// logErrorFunc throws, the continuation faults, and the returned task then carries that
        /// exception instead.
        /// </summary>
        public static Task LogFault(this Task task, ILogger logger, Action<ILogger, Exception>? logErrorFunc = null)
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                var (logger, logErrorFunc) = ((ILogger, Action<ILogger, Exception>?))state!;
                LogFinishedTaskError(finishedTask, logger, logErrorFunc);
                return finishedTask;
            }, (logger, logErrorFunc), TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        public static Task<TResult> LogFault<TResult>(this Task<TResult> task, ILogger logger, Action<ILogger, Exception>? logErrorFunc = null)
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                var (logger, logErrorFunc) = ((ILogger, Action<ILogger, Exception>?))state!;
                LogFinishedTaskError(finishedTask, logger, logErrorFunc);
                return finishedTask;
            }, (logger, logErrorFunc), TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        /// <summary>
        /// A faulted task becomes Task.CompletedTask; every other outcome is passed on as
        /// finishedTask. Reading Exception marks the fault as observed, so it is not raised later
        /// as unobserved.
        /// </summary>
        public static Task IgnoreFault(this Task task, bool throwOnCancel = true)
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                // Accessing task's Exception property marks it as 'observed'
                // keepalive finishedTask is required to make us sure that Task.Exception is still accessible
                GC.KeepAlive(finishedTask.Exception);

                // throw canceled result if throwOnCancel == true
                if ((bool)state! && finishedTask.IsCanceled)
                {
                    return finishedTask;
                }

                if (finishedTask.IsFaulted)
                {
                    return Task.CompletedTask;
                }
                return finishedTask;
            }, throwOnCancel, TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        /// <summary>
        /// Unlike the other overloads, this lambda captures defaultResult and throwOnCancel
        /// directly. Example: a faulted Task&lt;int&gt; called with no defaultResult completes with
        /// 0.
        /// </summary>
        public static Task<TResult> IgnoreFault<TResult>(this Task<TResult> task, TResult defaultResult = default!, bool throwOnCancel = true)
        {
            return task.ContinueWith(finishedTask =>
            {
                // Accessing task's Exception property marks it as 'observed'
                // keepalive finishedTask is required to make us sure that Task.Exception is still accessible
                GC.KeepAlive(finishedTask.Exception);

                return finishedTask.IsCanceled && throwOnCancel
                    ? finishedTask
                    : finishedTask.IsFaulted
                        ? Task.FromResult(defaultResult)
                        : finishedTask;
            }, TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        /// <summary>
        /// On a fault, failResultFunc gets the unwrapped exception and its return value becomes the
        /// result; if it is null, the result is default.
        /// </summary>
        public static Task<TResult> IgnoreFault<TResult>(this Task<TResult> task,
            Func<Exception?, TResult> failResultFunc, bool throwOnCancel = true)
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                // avoid finished task unobserved errors
                _ = finishedTask.Exception;
                var (failResultFunc, throwOnCancel) = ((Func<Exception?, TResult>?, bool))state!;

                // throw canceled result if throwOnCancel == true
                return finishedTask.IsCanceled && throwOnCancel
                    ? finishedTask
                    : finishedTask.IsFaulted
                        ? Task.FromResult(failResultFunc != null ? failResultFunc(finishedTask.Exception.Unwrap()) : default!)
                        : finishedTask;
            }, (failResultFunc, throwOnCancel), TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        /// <summary>
        /// The exception is read before the null-logger check, so the fault is observed even when
        /// nothing is logged. A task that ran to completion logs nothing.
        /// </summary>
        private static void LogFinishedTaskError(Task finishedTask, ILogger? logger, Action<ILogger, Exception>? logError = null)
        {
            var exc = finishedTask.Exception.Unwrap();

            if (logger is null)
            {
                return;
            }

            // The fallback writes the exception at Error level with a fixed message.
            logError ??= (l, e) => l.Error(e, "An error occurred");

            if (finishedTask.IsFaulted && exc is not null)
            {
                logError(logger, exc);
            }
            else if (finishedTask.IsCanceled)
            {
                logger.Warning("A task was canceled");
            }
        }

        /// <summary>
        /// Cancellation produces a new canceled task from an already-canceled token, so the
        /// original token is not carried over. A fault is passed on as the input task's
        /// AggregateException. returnsFunc runs only after success, and if it throws, the returned
        /// task faults.
        /// </summary>
        public static Task<TResult> Returns<TResult>(this Task task, Func<TResult> returnsFunc)
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                var returnsFunc = (Func<TResult>)state!;

                if (finishedTask.IsCanceled)
                {
                    return Task.FromCanceled<TResult>(new CancellationToken(true));
                }
                if (finishedTask.IsFaulted && finishedTask.Exception is not null)
                {
                    return Task.FromException<TResult>(finishedTask.Exception);
                }
                return Task.FromResult(returnsFunc());
            }, returnsFunc, TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        public static Task<TResult> Returns<TResultOld, TResult>(this Task<TResultOld> task, Func<TResultOld, TResult> returnsFunc)
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                var returnsFunc = (Func<TResultOld, TResult>)state!;

                if (finishedTask.IsCanceled)
                {
                    return Task.FromCanceled<TResult>(new CancellationToken(true));
                }
                if (finishedTask.IsFaulted && finishedTask.Exception is not null)
                {
                    return Task.FromException<TResult>(finishedTask.Exception);
                }
                // Result is read only here, after the cancel and fault branches, so it does not
                // block or throw.
                return Task.FromResult(returnsFunc(finishedTask.Result));
            }, returnsFunc, TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        /// <summary>
        /// Handles a fault only when the unwrapped exception is a TException or derives from it, so
        /// Catch&lt;IOException&gt; also catches FileNotFoundException. After exceptionOverride
        /// runs, the task completes successfully. Faults of other types, and any outcome that is
        /// not a fault, are passed on unchanged.
        /// </summary>
        public static Task Catch<TException>(this Task task, Action<TException>? exceptionOverride = null, bool throwOnCancel = true)
            where TException : Exception
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                var (exceptionOverride, throwOnCancel) = ((Action<TException>?, bool))state!;

                if (finishedTask.IsCanceled && throwOnCancel)
                {
                    return finishedTask;
                }
                if (!finishedTask.IsFaulted)
                {
                    return finishedTask;
                }
                if (finishedTask.Exception.Unwrap() is not TException exc)
                {
                    return finishedTask;
                }
                exceptionOverride?.Invoke(exc);
                return Task.CompletedTask;
            }, (exceptionOverride, throwOnCancel), TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        /// <summary>
        /// Because every exception derives from Exception, this overload handles any fault.
        /// </summary>
        public static Task Catch(this Task task, Action<Exception>? exceptionOverride = null, bool throwOnCancel = true)
        {
            return Catch<Exception>(task, exceptionOverride, throwOnCancel);
        }

        public static Task<TResult> Catch<TResult, TException>(this Task<TResult> task,
            Func<TException, TResult>? exceptionOverride = null, bool throwOnCancel = true)
            where TException : Exception
        {
            return task.ContinueWith(static (finishedTask, state) =>
            {
                // avoid task unobserved errors & change state to task result
                _ = finishedTask.Exception;
                var (exceptionOverride, throwOnCancel) = ((Func<TException, TResult>?, bool))state!;

                if (finishedTask.IsCanceled && throwOnCancel)
                {
                    return finishedTask;
                }
                if (!finishedTask.IsFaulted)
                {
                    return finishedTask;
                }
                if (finishedTask.Exception.Unwrap() is not TException exc)
                {
                    return finishedTask;
                }
                // If no override is given, a handled fault completes with default(TResult), for
                // example null or 0.
                var taskResult = exceptionOverride != null ? exceptionOverride(exc) : default!;
                return Task.FromResult(taskResult);
            }, (exceptionOverride, throwOnCancel), TaskContinuationOptions.ExecuteSynchronously).Unwrap();
        }

        /// <summary>
        /// ignoreTaskCancel is passed through as the throwOnCancel argument.
        /// </summary>
        public static Task<TResult> Catch<TResult>(this Task<TResult> task, Func<Exception, TResult>? exceptionOverride = null, bool ignoreTaskCancel = true)
        {
            return Catch<TResult, Exception>(task, exceptionOverride, ignoreTaskCancel);
        }
    }
}
