/*
 * Declares, under a fixed contract name, the remote worker operations for a log analysis job. A
 * caller starts log collection from a job config and gets back the job's Guid, then polls
 * collection state, downloads the collected logs as a stream, stops the job or reads its internal
 * state. Each method's wire name comes from nameof, so renaming a method also renames it for
 * remote callers.
 */
using MelneRio.Agent.LogAnalyzer.Interface.Types;
using MelneRio.Agent.LogAnalyzer.Scheduler;
using MelneRio.Agent.LogAnalyzer.States;
using Cyleno.SPP.Communication;
using Cyleno.SPP.Communication.Diagnostics;

namespace MelneRio.Agent.LogAnalyzer
{
    [TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/LogAnalyzer/ILogAnalyzerWorkerContract")]
    public interface ILogAnalyzerWorkerContract : IRemoteContract
    {
        [MethodDeclaration(Name = nameof(LogsCollectionStart))]
        VidVcfResponse<Guid> LogsCollectionStart(AnalysisJobConfig jobConfig);

        [MethodDeclaration(Name = nameof(LogsCollectionGetState))]
        VidVcfResponse<LogsCollectionState> LogsCollectionGetState(Guid jobId);

        /// <summary>
        /// The only asynchronous member. It returns a stream of the collected logs and takes a
        /// token so the download can be canceled.
        /// </summary>
        [MethodDeclaration(Name = nameof(DownloadJobLogsCollection))]
        Task<RpcUserStream> DownloadJobLogsCollection(Guid jobId, CancellationToken cancel);

        [MethodDeclaration(Name = nameof(StopJob))]
        VidVcfResponse<bool> StopJob(Guid jobId);

        [MethodDeclaration(Name = nameof(GetWorkerJobState))]
        VidVcfResponse<JobStateInternal> GetWorkerJobState(Guid jobId);
    }
}
