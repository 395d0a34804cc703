namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    public enum JobStatus
    {
        /// <summary>
        /// Values follow declaration order; reordering changes wire values.
        /// </summary>
        Waiting,
        WaitingToRun,
        Running,
        Stopping,
        Finished,
        Canceled,
        Faulted,

        // Other names of these states, as the LogAnalyzer satellite's scheduler and jobs (034) use them; the wire
        // values stay the seven above. Completed: the job's own work is done while it is still held (a logs
        // collection that waits for its download); a job that returns it from its work ends as Finished.
        Initial = Waiting,
        Pending = Waiting,
        Ready = WaitingToRun,
        Working = Running,
        Completed = Running,
        Success = Finished,
        Cancel = Canceled,
        Stopped = Canceled,
        Failed = Faulted,
        Error = Faulted
    }
}
