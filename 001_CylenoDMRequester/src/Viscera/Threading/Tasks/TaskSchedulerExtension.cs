/*
 * Starts delegates as tasks on a given scheduler through Task.Factory.StartNew, with no
 * cancellation token and either the default or caller-supplied creation options. Failures surface
 * only through the returned task.
 */
namespace Cyleno.DM.Requester.Viscera.Threading.Tasks;

using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// The framework scheduler type is spelled out in full because inside this namespace TaskScheduler
/// names the local abstract class.
/// </summary>
internal static class TaskSchedulerExtension
{
    public static Task Action(this System.Threading.Tasks.TaskScheduler scheduler, Action action)
        => Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.None, scheduler);
    public static Task<TResult> Function<TResult>(this System.Threading.Tasks.TaskScheduler scheduler, Func<TResult> function)
        => Task.Factory.StartNew(function, CancellationToken.None, TaskCreationOptions.None, scheduler);
    public static Task<TResult> Function<TResult>(this System.Threading.Tasks.TaskScheduler scheduler, Func<TResult> function, TaskCreationOptions options)
        => Task.Factory.StartNew(function, CancellationToken.None, options, scheduler);
    /// <summary>
    /// The argument travels as the task's state object and is checked against T; a null argument
    /// fails that check, so the task faults with ArgumentException.
    /// </summary>
    public static Task<TResult> Function<T, TResult>(this System.Threading.Tasks.TaskScheduler scheduler, Func<T, TResult> function, T argument)
        => Task.Factory.StartNew(arg => arg is T typed ? function(typed) : throw new ArgumentException(nameof(argument)), argument, CancellationToken.None, TaskCreationOptions.None, scheduler);
    public static Task<TResult> Function<T, TResult>(this System.Threading.Tasks.TaskScheduler scheduler, Func<T, TResult> function, T argument, TaskCreationOptions options)
        => Task.Factory.StartNew(arg => arg is T typed ? function(typed) : throw new ArgumentException(nameof(argument)), argument, CancellationToken.None, options, scheduler);
}
