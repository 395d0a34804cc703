using System;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Core;

/// <summary>
/// The "LogAnalyzer" section of the satellite's configuration: where the logs and signatures are, and the
/// defaults of the job options that a request leaves unset.
/// </summary>
public class LogAnalyzerCoreSettings
{
    /// <summary>
    /// The folder (with its subfolders) whose log files this satellite collects when a master asks for them; a
    /// relative path is taken from the program's folder.
    /// </summary>
    public string LogsFolder { get; set; }

    public string LogFilesMask { get; set; } = "*.log";

    /// <summary>
    /// Signature files (*.json); a relative path is taken from the program's folder.
    /// </summary>
    public string SignaturesFolder { get; set; } = "Signatures";

    /// <summary>
    /// Where logs packs are put while collected or downloaded; empty: the system's temporary folder.
    /// </summary>
    public string TempFolder { get; set; }

    public TimeSpan VcfDownloadsPendingTime { get; set; } = TimeSpan.FromMinutes(10);
    public TimeSpan VcfDownloadsPendingInterval { get; set; } = TimeSpan.FromSeconds(30);
    public int VcfConnectsMaxParallelism { get; set; } = 10;
    public int VcfDownloadsMaxParallelism { get; set; } = 2;

    public TimeSpan? MinimumLogsPeriod { get; set; }
    public bool? DisableLogFileTimeFilter { get; set; }
    public bool? DisableLogTimestampFilter { get; set; }
    public bool? DisableVbrVersionFilter { get; set; }
    public bool? AnalyzeRemoteComponents { get; set; }
    public bool? DontDeleteLogPackTempFiles { get; set; }

    public double? JobTimeoutHours { get; set; }
    public int? JobStoppingTimeoutSec { get; set; }
    public int? ServiceCallTimeoutSec { get; set; }
    public int? ServiceConnectRetryDelaySec { get; set; }
    public double? CollectLogsTimeoutHours { get; set; }

    public string GetTempFolder() => string.IsNullOrWhiteSpace(TempFolder) ? Path.Combine(Path.GetTempPath(), "LogAnalyzer") : TempFolder;

    /// <summary>
    /// The job's options with every option it leaves unset taken from the settings.
    /// </summary>
    public static AnalysisJobConfig.AnalysisOptions MergeConfig(AnalysisJobConfig.AnalysisOptions options, LogAnalyzerCoreSettings settings)
    {
        options ??= new AnalysisJobConfig.AnalysisOptions();
        if (settings == null)
            return options;

        return new AnalysisJobConfig.AnalysisOptions
        {
            MinimumLogsPeriod = options.MinimumLogsPeriod ?? settings.MinimumLogsPeriod,
            DisableLogFileTimeFilter = options.DisableLogFileTimeFilter ?? settings.DisableLogFileTimeFilter,
            DisableLogTimestampFilter = options.DisableLogTimestampFilter ?? settings.DisableLogTimestampFilter,
            DisableVbrVersionFilter = options.DisableVbrVersionFilter ?? settings.DisableVbrVersionFilter,
            AnalyzeRemoteComponents = options.AnalyzeRemoteComponents ?? settings.AnalyzeRemoteComponents,
            DontDeleteLogPackTempFiles = options.DontDeleteLogPackTempFiles ?? settings.DontDeleteLogPackTempFiles,
        };
    }
}
