/*
 * COM-visible data shapes for log analysis: where an analysis runs, job progress with per-stage
 * messages, signature definitions and their matches in log files, analyzer status, and the summary
 * of one finished analysis run. All of them are plain settable property bags.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell.VidService;

/// <summary>
/// COM clients see these explicit numbers: 0 for Local and 1 for OnMaster.
/// </summary>
[ComVisible(true)]
[Guid("E08FDBBB-38C0-43BD-A472-01A13B57DD43")]
public enum AnalysisPlacement
{
    Local = 0,
    OnMaster = 1
}

[ComVisible(true)]
[Guid("D979A201-B64A-44BB-91B3-1B259D34DCEE")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IAnalysisJobConfig
{
    /// <summary>
    /// The start time is held as a long tick count rather than a DateTime.
    /// </summary>
    long LogsStartTimeTicks { get; set; }
    AnalysisPlacement Placement { get; set; }
}

[ComVisible(true)]
[Guid("9CC90195-BA4F-4C8E-92A7-A11828522932")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IJobStageMessage
{
    Guid AgentId { get; set; }
    DateTime StageStartTime { get; set; }
    /// <summary>
    /// DurationInSec comes with its own HasDurationInSec flag, and IsRunning is a separate flag
    /// beside them.
    /// </summary>
    bool HasDurationInSec { get; set; }
    bool IsRunning { get; set; }
    int DurationInSec { get; set; }
    JobStageSeverity Severity { get; set; }
    string Info { get; set; }
    string Exception { get; set; }
}

[ComVisible(true)]
[Guid("2C528961-863C-407E-8E2B-7BDB5B92BED2")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IJobState
{
    string JobInfo { get; set; }
    JobStatus JobStatus { get; set; }
    IJobStageMessage[] StagesInfo { get; set; }
    double Progress { get; set; }
}

[ComVisible(true)]
[Guid("CD59209C-BC75-49A1-A143-1C22DD27528E")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ISignatureInfo
{
    Guid Id { get; set; }
    DateTime TimeStamp { get; set; }
    string Name { get; set; }
    string Knowledge { get; set; }
    string Cause { get; set; }
    string Resolution { get; set; }
    string External { get; set; }
    SignatureFlags SignatureFlags { get; set; }
    SignatureSourceType SourceType { get; set; }
    SignatureSeverity Severity { get; set; }
    string[] VBackupVersions { get; set; }
}

[ComVisible(true)]
[Guid("64BBEA13-0AAC-4ADF-941D-3956E1F1D450")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ISignaturesInfo
{
    DateTime TimeStamp { get; set; }
    DateTime PredefinedSignaturesTimeStamp { get; set; }
    /// <summary>
    /// Holds two timestamps: one for the whole set and one for the predefined signatures.
    /// </summary>
    ISignatureInfo[] Signatures { get; set; }
}

[ComVisible(true)]
[Guid("BC14AC40-3914-42C5-ADCE-D7ECB40FE170")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ISignatureMatch
{
    Guid SignatureId { get; set; }
    Guid AgentId { get; set; }
    Guid JobId { get; set; }
    DateTime FoundTimeUtc { get; set; }
    DateTime LineTimeUtc { get; set; }
    /// <summary>
    /// LineTimeUtc comes with a separate integer offset, and LogFilename together with
    /// LogLineNumber locates the matched line.
    /// </summary>
    int LineTimeUtcOffset { get; set; }
    string Title { get; set; }
    string LogFilename { get; set; }
    long LogLineNumber { get; set; }
}

[ComVisible(true)]
[Guid("F7ECA622-B4B1-4914-AD33-A6F77E977CF9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ILogAnalyzerInfo
{
    /// <summary>
    /// Status is given both as an enum and as text, with StateErrorInfo alongside for error
    /// details.
    /// </summary>
    LogAnalyzerStatus AnalyzerStatus { get; set; }
    string AnalyzerStatusString { get; set; }
    double AverageDailyLogsSize { get; set; }
    double AverageTimeWindowUsage { get; set; }
    string LogAnalyzerVersion { get; set; }
    DateTime SignatureTimestamp { get; set; }
    string VBackupVersion { get; set; }
    string StateErrorInfo { get; set; }
}

[ComVisible(true)]
[Guid("2F6E1959-AA58-469A-A512-534D01D6403A")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ILogsAnalysisResult
{
    Guid LogsAgentId { get; set; }
    Guid RequestJobId { get; set; }
    DateTime LogsStartTime { get; set; }
    int AnalysisDurationInSec { get; set; }
    LogsAnalysisFinishStatus FinishStatus { get; set; }
    /// <summary>
    /// Analyzed counts and sizes sit beside the totals, so coverage reads as, for example,
    /// LogFilesAnalyzedCount 8 out of LogFilesCount 10.
    /// </summary>
    int LogFilesAnalyzedCount { get; set; }
    int LogFilesCount { get; set; }
    long LogFilesAnalyzedSize { get; set; }
    long LogFilesSize { get; set; }
    double ProcessingAvgSpeedMbSec { get; set; }
    int MatchesTotalCount { get; set; }
    /// <summary>
    /// Processing errors travel as two string arrays instead of a dictionary, with keys and values
    /// paired by index.
    /// </summary>
    string[] ProcessingErrors_Keys { get; set; }
    string[] ProcessingErrors_Values { get; set; }
    string VBackupVersion { get; set; }
}
