/*
 * Runs a delegate as a task started with a caller-given token, creation options and scheduler,
 * then blocks or awaits until that task ends. The wait goes through a one-shot semaphore: a
 * continuation on the work releases it whatever state the work ends in, the caller waits on it
 * with the token, and a further continuation disposes it after the release. Because the wait
 * observes the token, cancellation lets the caller return with OperationCanceledException even
 * while the delegate is still running. The Function overloads then read the finished task's
 * Result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Dust.Cancellation;

public static class CancellableLambdaExtension
{
    /// <summary>
    /// The token goes both to the delegate and to StartNew, so a token already cancelled before the
    /// task is scheduled leaves the delegate unrun and the task cancelled.
    /// </summary>
    private static Task Execute(
        this Action<CancellationToken> action,
        CancellationToken token,
        TaskCreationOptions options,
        TaskScheduler scheduler)
    {
        return Task.Factory.StartNew(() =>
        {
            action(token);

        }, token, options, scheduler);
    }

    /// <summary>
    /// StartNew yields a task of a task here; Unwrap makes the returned task finish only when the
    /// task the delegate returns finishes, so waiters track the whole asynchronous work rather than
    /// its synchronous start.
    /// </summary>
    private static Task Execute(
        this Func<CancellationToken, Task> action,
        CancellationToken token,
        TaskCreationOptions options,
        TaskScheduler scheduler)
    {
        return Task.Factory.StartNew(() =>
        {
            return action(token);

        }, token, options, scheduler).Unwrap();
    }

    private static Task<T> Execute<T>(
        this Func<CancellationToken, T> function,
        CancellationToken token,
        TaskCreationOptions options,
        TaskScheduler scheduler)
    {
        return Task.Factory.StartNew(() =>
        {
            return function(token);

        }, token, options, scheduler);
    }

    private static Task<T> Execute<T>(
        this Func<CancellationToken, Task<T>> function,
        CancellationToken token,
        TaskCreationOptions options,
        TaskScheduler scheduler)
    {
        return Task.Factory.StartNew(() =>
        {
            return function(token);

        }, token, options, scheduler).Unwrap<T>();
    }

    /// <summary>
    /// The semaphore starts with count zero and maximum one and is released by a continuation
    /// whatever state the work ends in. It rides as the continuation's state, so the returned
    /// task's AsyncState is how the waiters find it. CancellationToken.None keeps the release from
    /// being skipped when the caller's token is cancelled.
    /// </summary>
    private static Task ReleaseSemaphore(this Task work, TaskScheduler scheduler)
    {
        return work.ContinueWith(static (Task _, object state) =>
        {
            return (state as SemaphoreSlim).Release();

        }, new SemaphoreSlim(0, 1),
            CancellationToken.None,
            TaskContinuationOptions.ExecuteSynchronously, scheduler);
    }

    /// <summary>
    /// Disposes the semaphore only after the release continuation has run, so disposal never races
    /// the Release call, even when the waiter has already given up.
    /// </summary>
    private static Task DisposeSemaphore(this Task release, TaskScheduler scheduler)
    {
        return release.ContinueWith(static task =>
        {
            (task.AsyncState as SemaphoreSlim).Dispose();

        }, CancellationToken.None,
            TaskContinuationOptions.ExecuteSynchronously, scheduler);
    }

    private static void WaitSemaphore(this Task work, CancellationToken token, TaskScheduler scheduler)
    {
        Task release = work.ReleaseSemaphore(scheduler);

        // The finally schedules disposal rather than disposing now, because the release may still
        // be pending when the wait was cancelled; disposal then runs only after the work ends.
        try
        {
            (release.AsyncState as SemaphoreSlim).Wait(token);
        }
        finally
        {
            release.DisposeSemaphore(scheduler);
        }
    }

    private static async Task WaitSemaphoreAsync(this Task work, CancellationToken token, TaskScheduler scheduler)
    {
        Task release = work.ReleaseSemaphore(scheduler);

        try
        {
            await (release.AsyncState as SemaphoreSlim).WaitAsync(token);
        }
        finally
        {
            release.DisposeSemaphore(scheduler);
        }
    }
    
    public static void Action(
        this CancellationToken token,
        Action<CancellationToken> action,
        TaskCreationOptions options,
        TaskScheduler scheduler)
    {
        action.Execute(token, options, scheduler)
            .WaitSemaphore(token, scheduler);
    }

    public static void Action(
        this CancellationToken token,
        Func<CancellationToken, Task> action,
        TaskCreationOptions options,
        TaskScheduler scheduler)
    {
        action.Execute(token, options, scheduler)
            .WaitSemaphore(token, scheduler);
    }

    public static T Function<T>(
        this CancellationToken token,
        Func<CancellationToken, T> function,
        TaskCreationOptions options,
        TaskScheduler scheduler)
    {
        Task<T> work = function.Execute(token, options, scheduler);

        // After the wait the task has finished, so Result does not block; a faulted or cancelled
        // delegate surfaces here as an AggregateException.
        work.WaitSemaphore(token, scheduler);

        return work.Result;
    }

    public static T Function<T>(
        this CancellationToken token,
        Func<CancellationToken, Task<T>> function,
        TaskCreationOptions options,
        TaskScheduler scheduler)
    {
        Task<T> work = function.Execute(token, options, scheduler);

        work.WaitSemaphore(token, scheduler);

        return work.Result;
    }

    public static Task ActionAsync(
        this CancellationToken token,
        Action<CancellationToken> action,
        TaskCreationOptions options,
        TaskScheduler scheduler)
    {
        return action.Execute(token, options, scheduler)
            .WaitSemaphoreAsync(token, scheduler);
    }

    public static Task ActionAsync(
        this CancellationToken token,
        Func<CancellationToken, Task> action,
        TaskCreationOptions options,
        TaskScheduler scheduler)
    {
        return action.Execute(token, options, scheduler)
            .WaitSemaphoreAsync(token, scheduler);
    }

    public static async Task<T> FunctionAsync<T>(
        this CancellationToken token,
        Func<CancellationToken, T> function,
        TaskCreationOptions options,
        TaskScheduler scheduler)
    {
        Task<T> work = function.Execute(token, options, scheduler);

        await work.WaitSemaphoreAsync(token, scheduler);

        return work.Result;
    }

    public static async Task<T> FunctionAsync<T>(
        this CancellationToken token,
        Func<CancellationToken, Task<T>> function,
        TaskCreationOptions options,
        TaskScheduler scheduler)
    {
        Task<T> Work = function.Execute(token, options, scheduler);

        await Work.WaitSemaphoreAsync(token, scheduler);

        return Work.Result;
    }
}
