namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    public enum JobStageSeverity
    {
        /// <summary>
        /// Values follow declaration order; keep it stable for the wire.
        /// </summary>
        Info,
        Warning,
        Error,

        // The name the LogAnalyzer satellite's jobs (034) give the ordinary severity.
        Normal = Info
    }
}
