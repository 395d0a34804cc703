/*
 * Lifecycle states reported in JobState for an analysis job.
 */
namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    public enum JobStatus
    {
        Waiting,
        WaitingToRun,
        Running,
        Stopping,
        Finished,
        Canceled,
        Faulted,
    }
}
