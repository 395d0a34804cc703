namespace MelneRio.Agent.LogAnalyzer.Scheduler;

/// <summary>
/// No member sets a value, so Finish is zero and an unset stop cause reads as Finish.
/// </summary>
public enum JobStopCause
{
    Finish,
    Canceled,
    ServiceStop,
    TimeWindowExceed,
    // No stop was asked for (the jobs start with it; added last so that Finish stays zero).
    None,
}
