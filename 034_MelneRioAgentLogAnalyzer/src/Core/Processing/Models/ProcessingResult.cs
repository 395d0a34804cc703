/*
 * Holds the outcome of one analysis run: its counts, sizes, duration, finish status, read errors
 * and backup version. CopyToLogsAnalysisResult moves these into a LogsAnalysisResult and works out
 * the average speed there.
 */
using System;
using System.Collections.Generic;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Core.Processing.Models;

/// <summary>
/// What one run of the signatures over a logs pack found and read.
/// </summary>
public class ProcessingResult
{
    public DateTimeOffset? LogsStartTime { get; set; }
    public TimeSpan Duration { get; set; }
    public LogsAnalysisFinishStatus FinishStatus { get; set; }
    public int LogFilesCount { get; set; }
    public int LogFilesAnalyzedCount { get; set; }
    public long LogFilesSize { get; set; }
    public long LogFilesAnalyzedSize { get; set; }
    public int MatchesTotalCount { get; set; }

    /// <summary>
    /// File name and error message of each file that could not be read.
    /// </summary>
    public List<KeyValuePair<string, string>> ProcessingErrors { get; } = new();

    public Version VBackupVersion { get; set; }

    public void CopyToLogsAnalysisResult(LogsAnalysisResult result)
    {
        result.LogsStartTime = LogsStartTime;
        result.AnalysisDuration = Duration;
        result.FinishStatus = FinishStatus;
        result.LogFilesCount = LogFilesCount;
        result.LogFilesAnalyzedCount = LogFilesAnalyzedCount;
        result.LogFilesSize = LogFilesSize;
        result.LogFilesAnalyzedSize = LogFilesAnalyzedSize;
        result.MatchesTotalCount = MatchesTotalCount;
        // The errors go into a new list, so later changes to this result's list do not reach the
        // copied result.
        result.ProcessingErrors = new List<KeyValuePair<string, string>>(ProcessingErrors);
        result.VBackupVersion = VBackupVersion;
        // Divides by 1048576 to give MiB per second; for example, 104857600 analyzed over 50
        // seconds gives 100 / 50 = 2. A zero duration gives 0 rather than dividing by zero.
        result.ProcessingAvgSpeedMbSec = Duration.TotalSeconds > 0 ? LogFilesAnalyzedSize / 1048576d / Duration.TotalSeconds : 0;
    }
}
