using System;

namespace Cyleno.Reporter.Shared.AsyncTasks
{
    /// <summary>
    /// What a client is told about a background task: its id to ask again with, its state and,
    /// once it has one, its result.
    /// </summary>
    public class AsyncTaskStatus
    {
        public Guid Id { get; set; }

        public AsyncTaskState State { get; set; }

        public object Result { get; set; }
    }
}
