/*
 * Outcomes stored in LogsAnalysisResult.FinishStatus; None is the zero default.
 */
namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    public enum LogsAnalysisFinishStatus
    {
        None,
        Finished,
        Canceled,
        Failed,
        InterruptedByTimeWindow,
        InterruptedByServiceStop
    }
}
