using System;

namespace Cyleno.Reporter.Scheduler.Exceptions
{
    /// <summary>
    /// Thrown by a task instance that cannot finish its work; the message says why, for the session log.
    /// </summary>
    public class TaskFailedException : Exception
    {
        public TaskFailedException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
