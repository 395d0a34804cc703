using System;
using System.Linq;
using System.Runtime.InteropServices;
using Types = MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.Shell.VidService;

/// <summary>
/// COM copies of the LogAnalyzer satellite's answers (036's types) that VidController returns: times as UTC
/// DateTime, durations as whole seconds, versions as strings, lists as arrays; enums keep their numbers.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
public class LogsAnalysisResult : ILogsAnalysisResult
{
    /// <summary>
    /// This parameterless constructor lets COM create the object. The error arrays start empty, so
    /// COM callers see an empty array instead of null.
    /// </summary>
    public LogsAnalysisResult()
    { }

    public LogsAnalysisResult(Types.LogsAnalysisResult other)
    {
        LogsAgentId = other.LogsAgentId.Value;
        RequestJobId = other.RequestJobId;
        // A missing start time becomes DateTime.MinValue, because the COM property cannot be null.
        LogsStartTime = other.LogsStartTime?.UtcDateTime ?? default;
        // The cast truncates, so 90.9 seconds becomes 90.
        AnalysisDurationInSec = (int)other.AnalysisDuration.TotalSeconds;
        // The enum is cast by number, so both enums must keep the same values.
        FinishStatus = (LogsAnalysisFinishStatus)other.FinishStatus;
        LogFilesAnalyzedCount = other.LogFilesAnalyzedCount;
        LogFilesCount = other.LogFilesCount;
        LogFilesAnalyzedSize = other.LogFilesAnalyzedSize;
        LogFilesSize = other.LogFilesSize;
        ProcessingAvgSpeedMbSec = other.ProcessingAvgSpeedMbSec;
        MatchesTotalCount = other.MatchesTotalCount;
        // Keys and values come from two passes over the same collection, so index i of each array
        // forms one pair. A null collection gives two empty arrays.
        ProcessingErrors_Keys = other.ProcessingErrors?.Select(e => e.Key).ToArray() ?? [];
        ProcessingErrors_Values = other.ProcessingErrors?.Select(e => e.Value).ToArray() ?? [];
        // A missing version stays null.
        VBackupVersion = other.VBackupVersion?.ToString();
    }

    public Guid LogsAgentId { get; set; }
    public Guid RequestJobId { get; set; }
    public DateTime LogsStartTime { get; set; }
    public int AnalysisDurationInSec { get; set; }
    public LogsAnalysisFinishStatus FinishStatus { get; set; }
    public int LogFilesAnalyzedCount { get; set; }
    public int LogFilesCount { get; set; }
    public long LogFilesAnalyzedSize { get; set; }
    public long LogFilesSize { get; set; }
    public double ProcessingAvgSpeedMbSec { get; set; }
    public int MatchesTotalCount { get; set; }
    public string[] ProcessingErrors_Keys { get; set; } = [];
    public string[] ProcessingErrors_Values { get; set; } = [];
    public string VBackupVersion { get; set; }
}

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
public class SignatureMatch : ISignatureMatch
{
    public SignatureMatch(Types.SignatureMatch other)
    {
        SignatureId = other.SignatureId;
        AgentId = other.AgentId.Value;
        JobId = other.JobId;
        FoundTimeUtc = other.FoundTime.UtcDateTime;
        // Without a line time, both the time and the offset are zero. The offset is in whole
        // minutes, so +05:30 becomes 330.
        LineTimeUtc = other.LineTime?.UtcDateTime ?? default;
        LineTimeUtcOffset = (int)(other.LineTime?.Offset.TotalMinutes ?? 0);
        Title = other.Title;
        LogFilename = other.LogFilename;
        LogLineNumber = other.LogLineNumber;
    }

    public Guid SignatureId { get; set; }
    public Guid AgentId { get; set; }
    public Guid JobId { get; set; }
    public DateTime FoundTimeUtc { get; set; }
    public DateTime LineTimeUtc { get; set; }
    public int LineTimeUtcOffset { get; set; }
    public string Title { get; set; }
    public string LogFilename { get; set; }
    public long LogLineNumber { get; set; }
}

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
public class JobStageMessage : IJobStageMessage
{
    public JobStageMessage(Types.JobStageMessage other)
    {
        AgentId = other.AgentId.Value;
        StageStartTime = other.StageStartTime.UtcDateTime;
        // This flag separates a missing duration from a zero one, because DurationInSec is 0 in
        // both cases.
        HasDurationInSec = other.Duration.HasValue;
        DurationInSec = (int)(other.Duration?.TotalSeconds ?? 0);
        IsRunning = other.IsRunning;
        Severity = (JobStageSeverity)other.Severity;
        Info = other.Info;
        Exception = other.Exception;
    }

    public Guid AgentId { get; set; }
    public DateTime StageStartTime { get; set; }
    public bool HasDurationInSec { get; set; }
    public bool IsRunning { get; set; }
    public int DurationInSec { get; set; }
    public JobStageSeverity Severity { get; set; }
    public string Info { get; set; }
    public string Exception { get; set; }
}

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
public class JobState : IJobState
{
    public JobState(Types.JobState other)
    {
        JobInfo = other.JobInfo;
        JobStatus = (JobStatus)other.JobStatus;
        // Each stage becomes its own COM object, in the same order.
        StagesInfo = other.StagesInfo.Select(s => new JobStageMessage(s)).ToArray<IJobStageMessage>();
        // Missing progress is reported as 0.
        Progress = other.Progress ?? 0;
    }

    public string JobInfo { get; set; }
    public JobStatus JobStatus { get; set; }
    public IJobStageMessage[] StagesInfo { get; set; }
    public double Progress { get; set; }
}

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
public class LogAnalyzerInfo : ILogAnalyzerInfo
{
    public LogAnalyzerInfo(Types.LogAnalyzerInfo other)
    {
        AnalyzerStatus = (LogAnalyzerStatus)other.AnalyzerStatus;
        AnalyzerStatusString = other.AnalyzerStatusString;
        LogAnalyzerVersion = other.LogAnalyzerVersion?.ToString();
    }

    public LogAnalyzerStatus AnalyzerStatus { get; set; }
    public string AnalyzerStatusString { get; set; }
    public double AverageDailyLogsSize { get; set; }
    public double AverageTimeWindowUsage { get; set; }
    public string LogAnalyzerVersion { get; set; }
    public DateTime SignatureTimestamp { get; set; }
    public string VBackupVersion { get; set; }
    public string StateErrorInfo { get; set; }
}

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
public class SignatureInfo : ISignatureInfo
{
    public SignatureInfo(Types.SignatureInfo other)
    {
        Id = other.Id;
        TimeStamp = other.TimeStamp.UtcDateTime;
        Name = other.Name;
        Knowledge = other.Knowledge;
        Cause = other.Cause;
        Resolution = other.Resolution;
        External = other.External;
        SignatureFlags = (SignatureFlags)other.SignatureFlags;
        SourceType = (SignatureSourceType)other.SourceType;
        Severity = (SignatureSeverity)other.Severity;
        // Missing versions give an empty array; each version is converted with ToString.
        VBackupVersions = other.VBackupVersions?.Select(v => v.ToString()).ToArray() ?? [];
    }

    public Guid Id { get; set; }
    public DateTime TimeStamp { get; set; }
    public string Name { get; set; }
    public string Knowledge { get; set; }
    public string Cause { get; set; }
    public string Resolution { get; set; }
    public string External { get; set; }
    public SignatureFlags SignatureFlags { get; set; }
    public SignatureSourceType SourceType { get; set; }
    public SignatureSeverity Severity { get; set; }
    public string[] VBackupVersions { get; set; }
}

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
public class SignaturesInfo : ISignaturesInfo
{
    public SignaturesInfo(Types.SignaturesInfo other)
    {
        TimeStamp = other.TimeStamp.UtcDateTime;
        PredefinedSignaturesTimeStamp = other.PredefinedSignaturesTimeStamp.UtcDateTime;
        // Each signature is wrapped as a SignatureInfo, in the same order.
        Signatures = other.Signatures.Select(s => new SignatureInfo(s)).ToArray<ISignatureInfo>();
    }

    public DateTime TimeStamp { get; set; }
    public DateTime PredefinedSignaturesTimeStamp { get; set; }
    public ISignatureInfo[] Signatures { get; set; }
}
