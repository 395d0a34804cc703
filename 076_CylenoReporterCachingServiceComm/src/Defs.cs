/*
 * Declares shared contracts, a date interval enum and an awaitable event delegate, none with
 * behavior of its own.
 */
using Cyleno.Reporter.CachingService.Common;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.Common
{
    public interface ILazyContainer<out T>
    {
        T Value { get; }
    }

    public interface IThreadPoolTask<T>
    {
        T Start(params object[] args);

        CancellationToken Token { get; set; }
    }

    public interface IActionRetrier
    {
        void PerformWithRetry(Action action);
    }

    public interface IInternalTask
    {
        Task DotNetTask { get; set; }
    }

    public enum DateInterval { Day, Month, Quarter }

    /// <summary>
    /// Unlike EventHandler, the handler returns a Task that can be awaited, and it receives a token
    /// for cancelling that work.
    /// </summary>
    public delegate Task AsyncEventHandler<in TEventArgs>(object sender, TEventArgs args, CancellationToken cancellationToken);
}
