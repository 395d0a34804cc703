/*
 * Declares the COM-visible contract for a controller that runs log analysis jobs: a delegate and
 * event for a satellite connection, a controller interface, a separate events interface, and
 * status, severity and flag enums. StartLogAnalysis returns a Guid, and the job queries take an
 * agent Guid plus a job Guid. Every enum member has an explicit value, so the numbers crossing the
 * COM boundary stay fixed.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell.VidService
{
    public delegate void SatelliteConnected();

    /// <summary>
    /// As an IUnknown-only interface, clients bind through the vtable, so member order sets the
    /// slot layout. Reordering or inserting members breaks existing COM callers.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("3DFF723F-2FD3-4289-AAF2-ACEEA9B2BB6F")]
    public interface IVidController
    {
        event SatelliteConnected OnMasterSatelliteConnected;

        Guid StartLogAnalysis(Guid agentId, IAnalysisJobConfig config);

        ILogsAnalysisResult GetLogAnalysisResult(Guid agentId, Guid jobId);

        /// <summary>
        /// Unlike the other queries, this takes no agent or job Guid.
        /// </summary>
        ISignatureMatch[] GetLogAnalysisMatches();

        void StopJob(Guid agentId, Guid jobId);

        IJobState GetJobState(Guid agentId, Guid jobId);

        ILogAnalyzerInfo GetLogAnalyzerInfo(Guid agentId);

        ISignaturesInfo GetSignaturesInfo();
    }

    /// <summary>
    /// Repeats the controller's event as a parameterless method with the same name.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("149451AD-8FF7-4F89-960E-E14C4706E867")]
    public interface IVidControllerEvents
    {
        void OnMasterSatelliteConnected();
    }

    [ComVisible(true)]
    [Guid("0C213925-229F-4984-914C-E893097FB205")]
    public enum LogAnalyzerStatus
    {
        Healthy = 0,
        Warning = 1,
        Failed = 2,
    }

    [ComVisible(true)]
    [Guid("878E9E88-58F7-4A9A-AED9-EF031A19658A")]
    public enum LogsAnalysisFinishStatus
    {
        /// <summary>
        /// None is zero, so a default-initialised value reads as None rather than as an outcome.
        /// </summary>
        None = 0,
        Finished = 1,
        Canceled = 2,
        Failed = 3,
        InterruptedByTimeWindow = 4,
        InterruptedByServiceStop = 5,
    }

    [ComVisible(true)]
    [Guid("DCBF9A9B-AF89-430E-86CF-E5040CB1565A")]
    public enum SignatureSourceType
    {
        Unknown = 0,
        Predefined = 1,
        Custom = 2,
    }

    /// <summary>
    /// Values are powers of two and can be combined. For example, 3 means TriggerOnlyOnce plus
    /// CloudConnect.
    /// </summary>
    [ComVisible(true)]
    [Guid("10B312BC-8EF3-4561-B35E-0CFAF030BEFC")]
    [Flags]
    public enum SignatureFlags
    {
        None = 0,
        TriggerOnlyOnce = 1,
        CloudConnect = 2,
    }

    [ComVisible(true)]
    [Guid("2F3F4ABD-2141-4551-906C-AFFCBCBB2D55")]
    public enum SignatureSeverity
    {
        Info = 0,
        Warning = 1,
        Error = 2,
    }

    [ComVisible(true)]
    [Guid("1EA958B4-238C-41CA-B83A-CFCDEB60786E")]
    public enum JobStatus
    {
        Waiting = 0,
        WaitingToRun = 1,
        Running = 2,
        Stopping = 3,
        Finished = 4,
        Canceled = 5,
        Faulted = 6,
    }

    [ComVisible(true)]
    [Guid("6D9D3769-395F-492B-90BD-330FBCCEDC6C")]
    public enum JobStageSeverity
    {
        Info = 0,
        Warning = 1,
        Error = 2,
    }
}
