namespace MelneRio.Agent.LogAnalyzer.Core;

/// <summary>
/// Service-wide limits of the analysis jobs. They are read from the "LogAnalyzer" section of the satellite's
/// configuration (Program binds LogAnalyzerCoreSettings); these are the values until it is read.
/// </summary>
public static class RegistryConfig
{
    public static double JobTimeoutHours { get; private set; } = 24;
    public static int JobStoppingTimeoutSec { get; private set; } = 60;
    public static int ServiceCallTimeoutSec { get; private set; } = 300;
    public static int ServiceConnectRetryDelaySec { get; private set; } = 5;
    public static double CollectLogsTimeoutHours { get; private set; } = 2;

    /// <summary>
    /// Null leaves it to each job's options.
    /// </summary>
    public static bool? AnalyzeRemoteComponents { get; private set; }

    public static void Apply(LogAnalyzerCoreSettings settings)
    {
        JobTimeoutHours = settings.JobTimeoutHours ?? JobTimeoutHours;
        JobStoppingTimeoutSec = settings.JobStoppingTimeoutSec ?? JobStoppingTimeoutSec;
        ServiceCallTimeoutSec = settings.ServiceCallTimeoutSec ?? ServiceCallTimeoutSec;
        ServiceConnectRetryDelaySec = settings.ServiceConnectRetryDelaySec ?? ServiceConnectRetryDelaySec;
        CollectLogsTimeoutHours = settings.CollectLogsTimeoutHours ?? CollectLogsTimeoutHours;
        AnalyzeRemoteComponents = settings.AnalyzeRemoteComponents ?? AnalyzeRemoteComponents;
    }
}
