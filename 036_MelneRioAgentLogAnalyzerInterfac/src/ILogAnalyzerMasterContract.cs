/*
 * Declares the master-side remote contract for log analysis jobs: a caller starts a job for an
 * agent, receives its Guid, and passes that agent and Guid back to read its state, fetch its
 * result or stop it.
 */
using System;
using Cyleno.SPP.Communication;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Interface
{
    [TypeContractDeclaration(Name = LogAnalyzerPackage.ServiceNameBase + "ILogAnalyzerMasterContract")]
    public interface ILogAnalyzerMasterContract : IRemoteContract
    {
        [MethodDeclaration(Name = "StartLogAnalysis")]
        VidVcfResponse<Guid> StartLogAnalysis(AgentId agentId, AnalysisJobConfig jobConfig);

        [MethodDeclaration(Name = "GetLogAnalysisResult")]
        VidVcfResponse<LogsAnalysisResult> GetLogAnalysisResult(AgentId agentId, Guid jobId);
        
        /// <summary>
        /// Takes no agent or job arguments, unlike the result, state and stop calls.
        /// </summary>
        [MethodDeclaration(Name = "GetLogAnalysisMatches2")]
        VidVcfResponse<SignatureMatchList> GetLogAnalysisMatches2();

        [MethodDeclaration(Name = "StopJob")]
        VidVcfResponse<bool> StopJob(AgentId agentId, Guid jobId);

        [MethodDeclaration(Name = "GetJobState")]
        VidVcfResponse<JobState> GetJobState(AgentId agentId, Guid jobId);

        [MethodDeclaration(Name = "GetSignaturesInfo")]
        VidVcfResponse<SignaturesInfo> GetSignaturesInfo();
    }
}
