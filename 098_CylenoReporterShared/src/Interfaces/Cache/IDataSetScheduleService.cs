using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces.Cache
{
    /// <summary>
    /// Interface to the data set scheduling service
    /// to which you can submit tasks when creating a data set
    /// </summary>
    public interface IDataSetScheduleService : IDisposable
    {
        /// <summary>
        /// Method for launching the task through the data scheduling service
        /// </summary>
        /// <typeparam name="T">Task Return Type</typeparam>
        /// <param name="func">Function wrapping data set building logic</param>
        /// <param name="priority">Task Priority</param>
        Task<T> StartTask<T>(Func<CancellationToken, Task<T>> func, int priority);
    }
}
