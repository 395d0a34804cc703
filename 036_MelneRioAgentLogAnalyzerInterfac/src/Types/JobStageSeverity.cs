/*
 * Severity levels for a JobStageMessage, ordered Info, Warning, Error.
 */
namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    public enum JobStageSeverity
    {
        Info,
        Warning,
        Error,
    }
}
