/*
 * Runs one log-analysis job against a remote agent: it starts a log collection job on that agent,
 * polls it until a logs pack is ready, downloads the pack, and runs signature processing on it
 * locally. Init must run before WorkAsync because it sets the stages collector and the progress
 * wrapper that every later step uses, and it adjusts the job config. Each remote call goes through
 * a retry loop with a total timeout, and a shared semaphore limits how many calls run in parallel.
 * Stop records a stop cause and cancels the shared token, and WorkAsync turns the resulting
 * OperationCanceledException into a job status. Signature matches are pushed to the controller's
 * analyzer state as they are found, and a final result is always stored, including a failed one
 * when analysis did not finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.LogAnalyzer.Abstractions;
using MelneRio.Agent.LogAnalyzer.Core;
using MelneRio.Agent.LogAnalyzer.Core.Processing;
using MelneRio.Agent.LogAnalyzer.Core.Processing.Models;
using MelneRio.Agent.LogAnalyzer.Core.VcfModels;
using MelneRio.Agent.LogAnalyzer.Scheduler;
using MelneRio.Agent.LogAnalyzer.Interface;
using MelneRio.Agent.LogAnalyzer.Interface.Types;
using MelneRio.Agent.LogAnalyzer.States;
using Config = MelneRio.Agent.LogAnalyzer.Core.LogAnalyzerCoreSettings;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Models;
using SppCommunicationInternalException = Cyleno.SPP.Communication.InternalException;
using RpcUserStream = Cyleno.SPP.Communication.RpcUserStream;
using LogCollector = MelneRio.Agent.LogAnalyzer.Core.LogCollector;

namespace MelneRio.Agent.LogAnalyzer.Jobs;

/// <summary>
/// A job that drives collection, download and analysis of one agent's logs and reports its stages
/// and progress. Its state belongs to a single run of WorkAsync.
/// </summary>
public class AnalyzeLogs : IJob, IDisposable
{
    private readonly ILogger _logger;
    /// <summary>
    /// Set by Init and copied into every signature match and result, so matches can be tied to this
    /// run.
    /// </summary>
    private Guid _jobId;
    private readonly ISatelliteToAgentClient _satelliteToAgentClient;
    /// <summary>
    /// Mutated in place by Init: options are merged and LogsStartTime may be moved earlier before
    /// the config is sent to the remote worker.
    /// </summary>
    private readonly AnalysisJobConfig _jobConfig;
    private readonly IOptions<Config> _config;
    private readonly AgentStatusInfo _agentStatusInfo;
    /// <summary>
    /// Supplied by the caller rather than created here. It gates the start and status-poll calls,
    /// while _vcfDownloadSemaphore gates only the download.
    /// </summary>
    private readonly SemaphoreSlim _vcfConnectSemaphore;
    private readonly SemaphoreSlim _vcfDownloadSemaphore;

    public CancellationTokenSource CancellationTokenSource { get; } = new();
    public JobStagesCollector StagesCollector { get; private set; } = null!;
    public AgentId LogSourceAgentId { get; }

    /// <summary>
    /// Assigned in Init. WorkAsync calls SetRatio on it before each phase, so each phase can report
    /// its own 0 to 1 progress.
    /// </summary>
    ProgressPart _progress = null!;
    /// <summary>
    /// Stays None unless Stop sets it. On cancellation this value decides which stage message is
    /// written and which status is returned.
    /// </summary>
    JobStopCause _stopCause = JobStopCause.None;

    public string InfoText => "Data logs analysis";

    private LogAnalyzerServiceController Controller { get; }

    /// <summary>
    /// Stays null until AnalyseLogs succeeds. FinalizeJobResults replaces null with a failed
    /// result, so a result is stored on every exit path.
    /// </summary>
    private LogsAnalysisResult? _result = null;
    /// <summary>
    /// Holds matches that the controller refused while analysis ran. They are only counted and
    /// logged at the end.
    /// </summary>
    private readonly List<SignatureMatch> _unsentMatches = new();

    private CancellationToken CancelToken => CancellationTokenSource.Token;

    /// <summary>
    /// Constructor for performing the task of analyzing the agent's data logs
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    public AnalyzeLogs(LogAnalyzerServiceController controller,
        ISatelliteToAgentClient satelliteToAgentClient, AnalysisJobConfig jobConfig, AgentId targetAgentId,
        IOptions<Config> config, AgentStatusInfo agentStatusInfo,
        SemaphoreSlim vcfConnectSemaphore, SemaphoreSlim vcfDownloadSemaphore)
    {
        Controller = controller;
        _satelliteToAgentClient = satelliteToAgentClient;
        _jobConfig = jobConfig;
        _config = config;
        _agentStatusInfo = agentStatusInfo;
        _vcfConnectSemaphore = vcfConnectSemaphore;
        _vcfDownloadSemaphore = vcfDownloadSemaphore;
        LogSourceAgentId = targetAgentId;

        // The logger name includes the target agent, so every message from this job can be told
        // apart from other jobs running at the same time.
        _logger = LogAnalyzerLogProvider.GetLogger($"AnalyzeLogs on Agent[{targetAgentId}]");

        if (controller is null)
            throw new ArgumentNullException("controller");

        if (jobConfig is null)
            throw new ArgumentNullException("jobConfig");
    }

    /// <summary>
    /// Initialize job
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    public void Init(Guid jobId, JobStagesCollector stagesCollector, IProgress<float> progress)
    {
        if (stagesCollector is null)
            throw new ArgumentNullException("stagesCollector");
        if (progress is null)
            throw new ArgumentNullException("progress");

        _logger.LogInformation($"JobId: {jobId}");
        _jobId = jobId;
        _progress = new ProgressPart(progress);

        // Merging comes first so that the registry fallback below sees the combined options. A
        // value already set in the options wins over the registry value.
        _jobConfig.Options = Config.MergeConfig(_jobConfig.Options, _config.Value);

        //Filling in unset job parameters from the registry
        if (RegistryConfig.AnalyzeRemoteComponents is not null)
        {
            var analyzeRemoteComponents = _jobConfig.Options.AnalyzeRemoteComponents ?? RegistryConfig.AnalyzeRemoteComponents.Value;
            _jobConfig.Options.AnalyzeRemoteComponents = analyzeRemoteComponents;
        }

        if (_jobConfig.Options.MinimumLogsPeriod.HasValue)
        {
            if (_jobConfig.Options.MinimumLogsPeriod is not null)
            {
                // This widens the logs window to at least the minimum period. For example, with a
                // 7-day minimum and a start time 2 days ago, the start moves to 7 days ago. With a
                // start 10 days ago, it is left alone.
                if (DateTimeOffset.Now - _jobConfig.LogsStartTime < _jobConfig.Options.MinimumLogsPeriod.Value)
                {
                    _jobConfig.LogsStartTime = DateTimeOffset.Now - _jobConfig.Options.MinimumLogsPeriod.Value;
                }
            }
        }

        // StagesCollector is assigned last, after both argument checks have passed.
        StagesCollector = stagesCollector;
    }

    /// <summary>
    /// Interrupt job of analyzing data logs with the specified reason, it leaves the results of the current analysis
    /// </summary>
    public void Stop(JobStopCause stopCause)
    {
        using var logOp = _logger.Operation($"StopCause: {stopCause}");

        try
        {
            // The cause is stored before the token is cancelled. That way, when WorkAsync catches
            // the cancellation, it reads this cause instead of falling back to Canceled.
            _stopCause = stopCause;
            // Open local and remote stages are closed as warnings before the cancel stage is
            // added, so the history shows the interruption after them.
            StagesCollector?.FinishLocalAndRemoteStages(JobStageSeverity.Warning);
            StagesCollector?.AddStage(JobStageSeverity.Warning, JobStageType.CancelByRequest, "Stopping data logs analysis");
            CancellationTokenSource.Cancel();
        }
        catch (Exception e)
        {
            logOp.SetErrorResult(e);
            throw;
        }
    }

    public async Task<JobStatus> WorkAsync()
    {
        using var logOp = _logger.Operation();
        _logger.LogInformation($"Start data logs analysis for Agent[{LogSourceAgentId}]");
        try
        {
            // A Stop that arrives before the job starts makes WorkAsync skip all remote work and
            // go straight to the cancellation handling.
            CancelToken.ThrowIfCancellationRequested();

            using var localStage = StagesCollector.AddStage(JobStageSeverity.Info, JobStageType.PrepairingLocalJob, "Prepairing job");

            CancelToken.ThrowIfCancellationRequested();
            localStage.FinishStage(null);

            using var remoteStage = StagesCollector.AddStage(JobStageSeverity.Info, JobStageType.PrepairingRemoteJob, $"Preparing data logs for analysis on Agent[{LogSourceAgentId}]");
            // This happens outside the inner try, so if starting fails there is no remote job id
            // and no StopJob call is made.
            var logSourceJobId = await StartLogsCollectionJobAsync();

            try
            {
                CancelToken.ThrowIfCancellationRequested();

                var waitLogsStage = StagesCollector.AddStage(JobStageSeverity.Info, JobStageType.PreparingTask, "Parsing log files");
                // Each phase gets a pair of ratio values. The pairs (0.02, 0.48), (0.5, 0.2) and
                // (0.82, 0.12) have sums of 0.5, 0.7 and 0.94, and none of these sums exceeds the
                // next pair's first value.
                _progress.SetRatio(0.02f, 0.48f);
                LogsPackInfo logsPackInfo = await WaitLogsCollectionJobAsync(logSourceJobId, _progress);
                waitLogsStage.FinishStage(null);
                remoteStage.FinishStage(JobStageSeverity.Info, $"Data logs are ready for analysis on {logsPackInfo.BackupServerHostName}");

                var downloadLogsStage = StagesCollector.AddStage(JobStageSeverity.Info, JobStageType.LogDownloading, "Downloading prepared data logs");
                _progress.SetRatio(0.5f, 0.2f);
                using LogCollector.LogsPack logsPack = await DownloadCollectedLogsAsync(logSourceJobId, logsPackInfo, _progress);

                CancelToken.ThrowIfCancellationRequested();

                var totalLogSize = logsPack.GetTotalLogsSize();
                downloadLogsStage.AddInfoMessage($"{totalLogSize.SizeInUnits()} of {logsPack.LogFilesCount} files");
                downloadLogsStage.FinishStage(JobStageSeverity.Info, $"{totalLogSize.SizeInUnits()} of {logsPack.LogFilesCount} files");

                var analysisStage = StagesCollector.AddStage(JobStageSeverity.Info, JobStageType.LogAnalyzing, "Analyzing data logs");
                _progress.SetRatio(0.82f, 0.12f);
                // AnalyseLogs runs synchronously on this thread. Cancellation is only seen through
                // the token passed into signature processing.
                _result = AnalyseLogs(logsPack, _progress);
                analysisStage.FinishStage(JobStageSeverity.Info, null);
            }
            finally
            {
                // The remote job is asked to stop on every exit after it was started, including
                // success, failure and cancellation. This releases the worker's collection job.
                _logger.Suppress(() => _satelliteToAgentClient
                    .GetRemoteContract<ILogAnalyzerWorkerContract>(LogSourceAgentId, LogAnalyzerPackage.SatelliteType)
                    .StopJob(logSourceJobId));
            }
        }
        catch (SppCommunicationInternalException ex)
        {
            // Communication exceptions are logged by message only, using the inner exception's
            // message when there is one. Other exceptions are logged with their full exception
            // object.
            _logger.LogWarning("Unable to analyze data logs: {message}", (ex.InnerException ?? ex).Message);

            JobStatus? status = GetJobStatusAndAddToHistory(ex, "Failed to analyzing data logs");
            // A value here means cancellation, and that status is returned. Null means a failed
            // stage was recorded, and execution falls through to the final return.
            if (status.HasValue)
                return status.Value;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex.InnerException ?? ex, "Error on analyzing data logs");

            JobStatus? status = GetJobStatusAndAddToHistory(ex, "Failed to analyzing data logs");
            if (status.HasValue)
                return status.Value;
        }
        finally
        {
            // This runs after any return above, so the analysis result is always stored before the
            // status reaches the caller.
            FinalizeJobResults();
        }

        // Reached after a successful analysis, and also after a failure that
        // GetJobStatusAndAddToHistory recorded without giving a status.
        return JobStatus.Running;
    }

    void FinalizeJobResults()
    {
        // A null result means the run failed or was cancelled before analysis produced its own
        // result.
        if (_result is null)
        {
            _result = MakeFailedResult(null, LogSourceAgentId, _jobId);
        }

        Controller.AnalyzerState.AddNewAnalysisResult(_result);

        if (_unsentMatches.Count > 0)
        {
            _logger.LogError($"Unable to send {_unsentMatches.Count} signature matches");
        }
    }

    /// <summary>
    /// The pack may be null, as it is when called from FinalizeJobResults. In that case
    /// LogsStartTime and VBackupVersion stay null, while counts and sizes are set to zero.
    /// </summary>
    public static LogsAnalysisResult MakeFailedResult(LogCollector.LogsPack? logsPack, AgentId agentId, Guid requestjobId) =>
        new LogsAnalysisResult
        {
            LogsAgentId = agentId,
            RequestJobId = requestjobId,
            LogsStartTime = logsPack?.LogsStartTime,
            LogFilesCount = 0,
            LogFilesSize = 0,
            ProcessingErrors = new(),
            VBackupVersion = logsPack?.GetMainVbrServerInfo()?.VBackupVersion,
            FinishStatus = LogsAnalysisFinishStatus.Failed
        };

    /// <summary>
    /// Method for running a remote worker job
    /// </summary>
    /// <returns>Return remote worker job id</returns>
    /// <exception cref="SppCommunicationInternalException">Not supported satellite communication error</exception>
    private async Task<Guid> StartLogsCollectionJobAsync()
    {
        using var logOp = _logger.Operation();

        try
        {
            // The total timeout comes from the service call timeout in seconds. The delay between
            // attempts comes from the connect retry delay.
            RepeatCounter repeater = new()
            {
                TotalTimeout = TimeSpan.FromSeconds(RegistryConfig.ServiceCallTimeoutSec),
                RepeatDelay = TimeSpan.FromSeconds(RegistryConfig.ServiceConnectRetryDelaySec),
            };
            while (repeater.CheckTimeout() && !CancelToken.IsCancellationRequested)
            {
                // No delay is made before the first attempt, only before retries. Cancellation
                // through the token ends the loop.
                if (!repeater.IsFirstTry)
                    repeater.DelayOnRepeat(CancelToken);
                VidVcfResponse<Guid> response;
                try
                {
                    response = await _vcfConnectSemaphore.LimitedParallelismWorkAsync(
                        async () => _satelliteToAgentClient
                            .GetRemoteContract<ILogAnalyzerWorkerContract>(LogSourceAgentId, LogAnalyzerPackage.SatelliteType)
                            .LogsCollectionStart(_jobConfig),
                        CancelToken, _logger);
                }
                //Communication errors and plain system exceptions are not retried
                catch (Exception ex) when (ex is not SppCommunicationInternalException && ex.GetType() != typeof(Exception))
                {
                    // When the time budget is used up, the last retryable error is wrapped in
                    // LogArchiveLoadException. This gives WorkAsync both a UI message and the
                    // cause.
                    if (!repeater.CheckTimeout())
                        throw new LogArchiveLoadException("Failed to collect data logs " + ex.Message, "Failed to collect data logs", ex);
                    _logger.LogWarning($"Error on calling remote worker: {ex.GetFullMessage(shortStackTrace: true)}. Retry: {repeater.Repeat}");
                    repeater.NextTry();
                    continue;
                }

                // An error returned inside the response is thrown outside the retry filter. It is
                // therefore not retried and goes straight to the outer catch.
                if (response.Error is not null)
                    throw response.Error.ToException();

                var logSourceJobId = response.Value;
                logOp.SetSuccessResult($"Worker job id: {logSourceJobId}");
                return logSourceJobId;
            }
            // Reached when the timeout expires or cancellation is requested. WorkAsync treats both
            // cases as cancellation.
            throw new OperationCanceledException();
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
    }

    /// <summary>
    /// Method for checking the readiness of logs
    /// </summary>
    /// <returns>Returns information about the set of collected logs (LogsPackInfo)</returns>
    /// <exception cref="InvalidOperationException"></exception>
    /// <exception cref="OperationCanceledException"></exception>
    /// <exception cref="SppCommunicationInternalException">Not supported satellite communication error</exception>
    private async Task<LogsPackInfo> WaitLogsCollectionJobAsync(Guid logSourceJobId, IProgress<float> progress)
    {
        using var logOp = _logger.Operation($"{nameof(logSourceJobId)}:{logSourceJobId}");

        try
        {
            //Setting progress to 0
            progress.Report(0f);

            // Polling may last hours, set by CollectLogsTimeoutHours, because the remote worker
            // may take that long to collect the logs.
            RepeatCounter repeater = new()
            {
                TotalTimeout = TimeSpan.FromHours(RegistryConfig.CollectLogsTimeoutHours),
                RepeatDelay = TimeSpan.FromSeconds(RegistryConfig.ServiceConnectRetryDelaySec)
            };
            while (repeater.CheckTimeout() && !CancelToken.IsCancellationRequested)
            {
                if (!repeater.IsFirstTry)
                    repeater.DelayOnRepeat(CancelToken);
                VidVcfResponse<LogsCollectionState> response;
                try
                {
                    response = await _vcfConnectSemaphore.LimitedParallelismWorkAsync(
                        async () => _satelliteToAgentClient
                            .GetRemoteContract<ILogAnalyzerWorkerContract>(LogSourceAgentId, LogAnalyzerPackage.SatelliteType)
                            .LogsCollectionGetState(logSourceJobId),
                        CancelToken, _logger);
                }
                //Communication errors and plain system exceptions are not retried
                catch (Exception ex) when (ex is not SppCommunicationInternalException && ex.GetType() != typeof(Exception))
                {
                    // Unlike the start call, an expired timeout rethrows the original error
                    // without wrapping it.
                    if (!repeater.CheckTimeout())
                        throw;
                    _logger.LogWarning($"Error on calling remote worker: {ex.Message}. Retry: {repeater.Repeat}");
                    repeater.NextTry();
                    continue;
                }

                if (response.Error is not null)
                    throw response.Error.ToException();

                JobStateInternal jobState = response.Value.JobState ?? throw new InvalidOperationException("Remote worker job state is empty");

                // The remote worker's stages are copied into the local collector on every poll, so
                // the history keeps up with the remote job.
                StagesCollector?.UpdateMessages(jobState.StagesInfo, JobStageType.Stage, JobStageType.InfoMessage, JobStageType.FailMessage);

                //Accumulating progress
                if (jobState.Progress is not null)
                {
                    // The value is forwarded unchanged, because the ProgressPart set by WorkAsync
                    // maps it into this phase's share.
                    progress.Report(jobState.Progress.Value);
                }

                //Checking whether we are completed or there is an error
                if (jobState.JobStatus == JobStatus.Canceled)
                {
                    throw new OperationCanceledException();
                }
                else if (jobState.JobStatus == JobStatus.Faulted)
                {
                    // The exception text from the last remote stage becomes the message, or the
                    // message is null if the worker reported no stages.
                    throw new InvalidOperationException(jobState.StagesInfo?.LastOrDefault()?.Exception);
                }
                //If we don't have another state other than Completed, there will be no logsArchiveData
                var ret = response.Value.LogsPack;
                // A missing pack without Canceled or Faulted status means collection is still
                // running. Polling goes on until a pack arrives, the worker fails or cancels, the
                // timeout check fails, or the token is cancelled.
                if (ret is null)
                {
                    //Reset the repeater timeout and wait for second attempt
                    repeater.ResetCounter();
                    repeater.DelayOnRepeat(CancelToken);
                    repeater.NextTry();
                    continue;
                }
                //Progress is complete
                progress.Report(1.0f);

                logOp.SetSuccessResult($"{ret}");
                return ret;
            }
            throw new OperationCanceledException();
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
    }

    /// <summary>
    /// Method for downloading a set of collected logs
    /// </summary>
    /// <exception cref="OperationCanceledException"></exception>
    /// <exception cref="SppCommunicationInternalException"></exception>
    private async Task<LogCollector.LogsPack> DownloadCollectedLogsAsync(Guid logSourceJobId, LogsPackInfo logsPackInfo, IProgress<float> progress)
    {
        using var logOp = _logger.Operation($"{nameof(logSourceJobId)}:{logSourceJobId} logsPack:{logsPackInfo}");

        // The pack is created once, outside the loop, and every retry downloads into the same
        // object. On success, ownership passes to the caller.
        LogCollector.LogsPack logsPack = new(logsPackInfo, _config, LogAnalyzerLogProvider.GetLogger<LogCollector.LogsPack>());
        try
        {
            //Setting progress to 0
            progress.Report(0f);

            RepeatCounter repeater = new()
            {
                TotalTimeout = TimeSpan.FromHours(RegistryConfig.CollectLogsTimeoutHours),
                RepeatDelay = TimeSpan.FromSeconds(RegistryConfig.ServiceConnectRetryDelaySec)
            };

            while (repeater.CheckTimeout() && !CancelToken.IsCancellationRequested)
            {
                if (!repeater.IsFirstTry)
                    repeater.DelayOnRepeat(CancelToken);
                try
                {
                    // The whole download, from opening the stream to finishing DownloadAsync, runs
                    // under the download semaphore. This limits parallel downloads separately from
                    // connect calls.
                    return await _vcfDownloadSemaphore.LimitedParallelismWorkAsync(async () =>
                    {
                        // Each attempt opens its own stream and disposes it when the attempt ends,
                        // whether it succeeds or fails.
                        await using RpcUserStream stream = await _satelliteToAgentClient
                            .GetRemoteContract<ILogAnalyzerWorkerContract>(LogSourceAgentId, LogAnalyzerPackage.SatelliteType)
                            .DownloadJobLogsCollection(logSourceJobId, CancelToken);
                        // The pending time and interval settings are passed through to the pack's
                        // download routine, together with the job token.
                        await logsPack.DownloadAsync(stream, _config.Value.VcfDownloadsPendingTime, _config.Value.VcfDownloadsPendingInterval, CancelToken);
                        progress.Report(1.0f);
                        return logsPack;
                    }, CancelToken, _logger);
                }
                //Communication errors and plain system exceptions are not retried
                catch (Exception ex) when (ex is not SppCommunicationInternalException && ex.GetType() != typeof(Exception))
                {
                    if (!repeater.CheckTimeout())
                        throw new LogArchiveLoadException("Failed to collect data logs " + ex.Message, "Failed to collect data logs", ex);
                    _logger.LogWarning($"Error on calling remote worker: {ex.Message}. Retry: {repeater.Repeat}");
                }
                // A successful attempt returns from inside the lambda, so only failed attempts
                // reach this line.
                repeater.NextTry();
            }
            throw new OperationCanceledException();
        }
        catch (Exception ex)
        {
            // The pack is disposed on any failure, including cancellation, because the caller
            // never receives it in that case.
            logsPack.Dispose();
            logOp.SetErrorResult(ex);
            throw;
        }
    }

    /// <summary>
    /// Method for analyzing a set of logs
    /// </summary>
    private LogsAnalysisResult AnalyseLogs(LogCollector.LogsPack logsPack, IProgress<float> progress)
    {
        using var logOp = _logger.Operation();

        try
        {
            //Setting progress to 0
            progress.Report(0f);

            CancelToken.ThrowIfCancellationRequested();

            // A new processor is built for each run from all loaded signatures and this job's
            // config.
            SignaturesProcessing sp = new(SignaturesLoader.Instance.AllSignatures, _jobConfig);
            // The handler is attached before processing starts, so matches are reported while the
            // logs are still being read, not only at the end.
            sp.OnAlarmActivated += OnAlarmActivated;

            CancelToken.ThrowIfCancellationRequested();
            // Signature progress is forwarded as a 0 to 1 value into this phase's share of the job
            // progress.
            var res = sp.ProcessLogs(logsPack, false, CancelToken,
                new Progress<SignaturesProcessing.ProgressInfo>(p => progress.Report(p.Progress)));

            //Progress is complete
            progress.Report(1.0f);

            LogsAnalysisResult analysisResult = new()
            {
                LogsAgentId = LogSourceAgentId,
                RequestJobId = _jobId,
            };

            // The job and agent ids are set here. The processing result fills in the remaining
            // fields.
            res.CopyToLogsAnalysisResult(analysisResult);

            logOp.SetSuccessResult($"{analysisResult}");
            return analysisResult;
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            // An exception with a UI message records that message as the failed stage. It is then
            // replaced by its inner exception, or by a plain Exception with the same message.
            if (ex is IUiInfoException uiEx && !string.IsNullOrWhiteSpace(uiEx.UiMessage))
            {
                StagesCollector?.AddFailedStage(JobStageSeverity.Error, JobStageType.FailMessage, uiEx.UiMessage, ex.Message);
                // The exception thrown here still reaches WorkAsync, which records a failed stage
                // of its own through GetJobStatusAndAddToHistory.
                throw uiEx.InnerException ?? new Exception(ex.Message);
            }
            StagesCollector?.AddFailedStage(JobStageSeverity.Error, JobStageType.FailMessage, "Failed to analyze data logs", ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Event triggered when a signature match is found
    /// </summary>
    void OnAlarmActivated(Signature.INodeAlarm alarm, long lineNumber, DateTimeOffset? timeStamp, string fileName)
    {
        // The match time is taken when the event fires. The log line time comes from the processor
        // and may be null.
        SignatureMatch signatureMatch = new()
        {
            SignatureId = alarm.AlarmId.Value,
            Title = alarm.Name,
            AgentId = LogSourceAgentId,
            JobId = _jobId,
            FoundTime = DateTimeOffset.Now,
            LogFilename = fileName,
            LogLineNumber = lineNumber,
            LineTime = timeStamp
        };
        try
        {
            // Each match is sent on its own, as soon as it is found, rather than in a batch at the
            // end.
            Controller.AnalyzerState.AddFoundPatternMatches(new[] { signatureMatch });
        }
        catch (Exception ex)
        {
            _logger.FunctionError(ex);
            // A failure to send does not stop analysis. The match is kept so the final count can
            // be logged.
            _unsentMatches.AddRange(new[] { signatureMatch });
        }
    }

    /// <summary>
    /// Returns the task status and adds a line to history when a task completes with an error or is canceled
    /// </summary>
    private JobStatus? GetJobStatusAndAddToHistory(Exception ex, string unknownFailUiMessage)
    {
        try
        {
            // Any OperationCanceledException leads here, whether it came from Stop, from a retry
            // loop that ran out, or from a remote job that reported Canceled.
            if (ex is OperationCanceledException)
            {
                // Without a prior Stop, the cause becomes Canceled. For example, Stop(ServiceStop)
                // followed by cancellation keeps ServiceStop, which gives the service-stop message
                // and a Canceled status.
                if (_stopCause == JobStopCause.None)
                {
                    _stopCause = JobStopCause.Canceled;
                }
                //When the operation is canceled, the job shutdown reason is determined by the _stopCause stoppage reason
                return GetJobStatusAndAddToHistory();
            }

            if (ex is IUiInfoException uiEx && !string.IsNullOrWhiteSpace(uiEx.UiMessage))
            {
                StagesCollector?.AddFailedStage(JobStageSeverity.Error, JobStageType.FailMessage, uiEx.UiMessage, ex.Message);
            }
            else
            {
                StagesCollector?.AddFailedStage(JobStageSeverity.Error, JobStageType.FailMessage, unknownFailUiMessage, ex.Message);
            }

            // Null tells WorkAsync that the failure has been recorded and there is no separate
            // status to return.
            return null;
        }
        catch (Exception e)
        {
            _logger.FunctionError(e);
            throw;
        }
    }

    /// <summary>
    /// Returns the task status and adds a line to history when a task completes or is canceled
    /// </summary>
    private JobStatus GetJobStatusAndAddToHistory()
    {
        // Each known cause writes its own warning stage and returns Canceled. Any other value
        // returns Running and writes no stage.
        switch (_stopCause)
        {
            case JobStopCause.Canceled:
                StagesCollector?.AddFailedStage(JobStageSeverity.Warning, JobStageType.CancelByRequest, "Operation has been canceled");
                return JobStatus.Canceled;
            case JobStopCause.ServiceStop:
                StagesCollector?.AddFailedStage(JobStageSeverity.Warning, JobStageType.FailMessage, "Operation has been canceled due to service stop");
                return JobStatus.Canceled;
            case JobStopCause.TimeWindowExceed:
                StagesCollector?.AddFailedStage(JobStageSeverity.Warning, JobStageType.FailMessage, "Operation has been canceled due to timeout");
                return JobStatus.Canceled;
            default:
                return JobStatus.Running;
        }
    }

    public void Dispose()
    {
        // The token source is disposed inside the logger's Suppress call, not directly.
        _logger.Suppress(() =>
        {
            //If CancellationTokenSource object has been created
            CancellationTokenSource?.Dispose();
        });
    }
}
