using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.SPP.Communication.TypeProvider;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
using MelneRio.Agent.LogAnalyzer.Core;
using MelneRio.Agent.LogAnalyzer.Core.Processing;
using MelneRio.Agent.LogAnalyzer.Interface;
using MelneRio.Agent.LogAnalyzer.Interface.Types;
using MelneRio.Agent.LogAnalyzer.Jobs;
using MelneRio.Agent.LogAnalyzer.Scheduler;

namespace MelneRio.Agent.LogAnalyzer;

/// <summary>
/// The master side of the analysis: starts a job that has an agent's logs collected by that agent's satellite,
/// downloads and analyses them; answers for the jobs' states, their stored results and the matches found.
/// </summary>
[ContractHost(ActivationMode = TypeActivationMode.Single)]
public class LogAnalyzerMasterContractService : ILogAnalyzerMasterContract, IDisposable
{
    private readonly JobScheduler _jobScheduler;
    private readonly LogAnalyzerServiceController _controller;
    private readonly ISatelliteToAgentClient _satelliteToAgentClient;
    private readonly IAgentStatusInfoNotifier _agentStatusInfoNotifier;
    private readonly IOptions<LogAnalyzerCoreSettings> _options;
    private readonly ILogger<LogAnalyzerMasterContractService> _logger;
    private readonly SemaphoreSlim _vcfConnectSemaphore;
    private readonly SemaphoreSlim _vcfDownloadSemaphore;

    public LogAnalyzerMasterContractService(JobScheduler jobScheduler, LogAnalyzerServiceController controller,
        ISatelliteToAgentClient satelliteToAgentClient, IAgentStatusInfoNotifier agentStatusInfoNotifier,
        IOptions<LogAnalyzerCoreSettings> options, ILogger<LogAnalyzerMasterContractService> logger)
    {
        _jobScheduler = jobScheduler;
        _controller = controller;
        _satelliteToAgentClient = satelliteToAgentClient;
        _agentStatusInfoNotifier = agentStatusInfoNotifier;
        _options = options;
        _logger = logger;
        // Both semaphores are shared by every job started through this service, so they limit
        // connects and downloads across all jobs. A configured value below 1 counts as 1, and the
        // values are read once here.
        _vcfConnectSemaphore = new SemaphoreSlim(Math.Max(1, options.Value.VcfConnectsMaxParallelism));
        _vcfDownloadSemaphore = new SemaphoreSlim(Math.Max(1, options.Value.VcfDownloadsMaxParallelism));
    }

    public VidVcfResponse<Guid> StartLogAnalysis(AgentId agentId, AnalysisJobConfig jobConfig)
    {
        using var operation = _logger.Operation($"Agent: {agentId} {jobConfig}");
        try
        {
            // Every call creates a new job with its own id. The response returns as soon as the
            // scheduler has taken the job.
            var job = new AnalyzeLogs(_controller, _satelliteToAgentClient, jobConfig, agentId, _options,
                _agentStatusInfoNotifier.AgentStatusInfo, _vcfConnectSemaphore, _vcfDownloadSemaphore);
            var id = _jobScheduler.AddJob(job);
            operation.SetSuccessResult($"JobId: {id}");
            return new VidVcfResponse<Guid>(id);
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            return new VidVcfResponse<Guid>(e);
        }
    }

    /// <summary>
    /// The stored result of a finished job; null while the job runs.
    /// </summary>
    public VidVcfResponse<LogsAnalysisResult> GetLogAnalysisResult(AgentId agentId, Guid jobId)
    {
        using var operation = _logger.Operation($"Agent: {agentId} JobId: {jobId}");
        try
        {
            // An unknown job gives a null result too, not an error.
            var result = _controller.AnalyzerState.FindAnalysisResult(agentId, jobId);
            operation.SetSuccessResult($"{result?.ToString() ?? "N/A"}");
            return new VidVcfResponse<LogsAnalysisResult>(result);
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            return new VidVcfResponse<LogsAnalysisResult>(e);
        }
    }

    /// <summary>
    /// The matches found since the previous call; each is handed out once.
    /// </summary>
    public VidVcfResponse<SignatureMatchList> GetLogAnalysisMatches2()
    {
        using var operation = _logger.Operation();
        try
        {
            // The matches are taken once into a list, and its count is logged from that same list.
            var matches = new SignatureMatchList { List = _controller.AnalyzerState.GetAllPatternMatches().ToList() };
            operation.SetSuccessResult($"Matches: {matches.List.Count}");
            return new VidVcfResponse<SignatureMatchList>(matches);
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            return new VidVcfResponse<SignatureMatchList>(e);
        }
    }

    public VidVcfResponse<bool> StopJob(AgentId agentId, Guid jobId)
    {
        using var operation = _logger.Operation($"Agent: {agentId} JobId: {jobId}");
        try
        {
            // True means only that the stop request raised no exception.
            _jobScheduler.StopJob(jobId);
            return new VidVcfResponse<bool>(true);
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            return new VidVcfResponse<bool>(e);
        }
    }

    public VidVcfResponse<JobState> GetJobState(AgentId agentId, Guid jobId)
    {
        using var operation = _logger.Operation($"Agent: {agentId} JobId: {jobId}");
        try
        {
            var state = _jobScheduler.GetJobState(jobId).AsJobState;
            operation.SetSuccessResult($"State: {state}");
            return new VidVcfResponse<JobState>(state);
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            return new VidVcfResponse<JobState>(e);
        }
    }

    /// <summary>
    /// One entry for each alarm of the loaded signatures.
    /// </summary>
    public VidVcfResponse<SignaturesInfo> GetSignaturesInfo()
    {
        using var operation = _logger.Operation();
        try
        {
            var loader = SignaturesLoader.Instance;
            var info = new SignaturesInfo
            {
                TimeStamp = loader.TimeStamp,
                PredefinedSignaturesTimeStamp = loader.TimeStamp,
                Signatures = loader.AllSignatures.SelectMany(root => root.Nodes.OfType<INodeAlarm>().Select(alarm => new SignatureInfo
                {
                    Id = alarm.AlarmId.Value,
                    TimeStamp = root.TimeStamp ?? loader.TimeStamp,
                    Name = alarm.Name,
                    Knowledge = alarm.Knowledge,
                    Cause = alarm.Cause,
                    Resolution = alarm.Resolution,
                    External = alarm.External,
                    SignatureFlags = alarm.Flags ?? SignatureFlags.None,
                    SourceType = SignatureSourceType.Predefined,
                    Severity = alarm.Severity ?? SignatureSeverity.Info,
                    SignatureFilename = root.Filename
                })).ToList()
            };
            operation.SetSuccessResult(info.ToString());
            return new VidVcfResponse<SignaturesInfo>(info);
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            return new VidVcfResponse<SignaturesInfo>(e);
        }
    }

    public void Dispose()
    {
        _vcfConnectSemaphore.Dispose();
        _vcfDownloadSemaphore.Dispose();
    }
}
