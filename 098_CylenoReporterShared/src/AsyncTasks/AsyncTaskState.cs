namespace Cyleno.Reporter.Shared.AsyncTasks
{
    /// <summary>
    /// State of a background task started for a user. The caching service maps it by member name
    /// onto its RestTaskState, so both keep the same names.
    /// </summary>
    public enum AsyncTaskState
    {
        Idle = 0,
        Running = 1,
        Completed = 2,
        Failed = 3,
        Canceled = 4,
    }
}
