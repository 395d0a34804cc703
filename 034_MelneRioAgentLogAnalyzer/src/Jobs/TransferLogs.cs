/*
 * Runs one log collection job in two phases. First it collects local logs into a LogsPack. Then it
 * waits until a remote caller takes the pack, either by streaming it with TransferDataAsync or by
 * taking it with TakeLogsPackAndFinishJob, or until Stop cancels the job. Two manual reset events
 * carry that hand-off between WorkAsync and those callers. Init must run before WorkAsync, since
 * it sets the job id, the progress part and the merged options. Stop records why the job ends, and
 * WorkAsync turns that cause into the final status and stage message.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.LogAnalyzer.Core;
using MelneRio.Agent.LogAnalyzer.Interface.Types;
using MelneRio.Agent.LogAnalyzer.Scheduler;
using Cyleno.SPP.Communication;
using Cyleno.SPP.Communication.Diagnostics;

namespace MelneRio.Agent.LogAnalyzer.Jobs
{
    // ReSharper disable once UnusedType.Global
    public class TransferLogs : IJob, IDisposable
    {
        /// <summary>
        /// Set once the pack has been collected. It stays set, so it is combined with the finished
        /// event in ReadyToTransfer.
        /// </summary>
        private readonly ManualResetEvent _stateReadyToTransfer = new ManualResetEvent(false);
        /// <summary>
        /// Set after a successful handover. WorkAsync waits on it to end with Finished.
        /// </summary>
        private readonly ManualResetEvent _stateTransferFinished = new ManualResetEvent(false);
        private readonly AnalysisJobConfig _jobConfig;
        private readonly IOptions<LogAnalyzerCoreSettings> _config;

        private Guid _jobId;
        private ProgressPart _progress;
        /// <summary>
        /// Stays None unless Stop sets it. A cancellation with no recorded cause is treated as
        /// Canceled in the exception path.
        /// </summary>
        private JobStopCause _stopCause = JobStopCause.None;
        private LogCollector.LogsPack _logsPack;
        private Guid? _stageUploadMsgId;
        private CancellationTokenSource CancellationTokenSource { get; } = new();

        public JobStagesCollector StagesCollector { get; private set; }
        public string InfoText => "Data logs collection";

        private static readonly ILogger Log = LogAnalyzerLogProvider.GetLogger();

        /// <summary>
        /// WaitOne(0) tests the events without blocking. The property is true only after collection
        /// and before the handover completes.
        /// </summary>
        public bool ReadyToTransfer => _stateReadyToTransfer.WaitOne(0) && !_stateTransferFinished.WaitOne(0);


        public TransferLogs(LogAnalyzerServiceController controller, AnalysisJobConfig jobConfig, IOptions<LogAnalyzerCoreSettings> config)
        {
            ArgumentNullException.ThrowIfNull(controller);
            ArgumentNullException.ThrowIfNull(jobConfig);
            _jobConfig = jobConfig;
            _config = config;
        }

        public void Init(Guid jobId, JobStagesCollector stagesCollector, IProgress<float> progress)
        {
            Log.FunctionInfo($"JobId: {jobId}");
            _jobId = jobId;
            // Progress for this job goes through this part. Both handover methods set it to 1.
            _progress = new ProgressPart(progress, 0, 0.3f);

            // read and merge config
            _jobConfig.Options = LogAnalyzerCoreSettings.MergeConfig(_jobConfig.Options, _config.Value);
            // The registry value only fills a gap: an AnalyzeRemoteComponents value already set in
            // the merged job options wins.
            if (RegistryConfig.AnalyzeRemoteComponents.HasValue && 
                !_jobConfig.Options.AnalyzeRemoteComponents.HasValue)
                _jobConfig.Options.AnalyzeRemoteComponents = RegistryConfig.AnalyzeRemoteComponents.Value;

            // check for minimum logs period
            if (_jobConfig.Options.MinimumLogsPeriod.HasValue &&
                DateTimeOffset.Now - _jobConfig.LogsStartTime < _jobConfig.Options.MinimumLogsPeriod.Value)
            {
                _jobConfig.LogsStartTime = DateTimeOffset.Now - _jobConfig.Options.MinimumLogsPeriod.Value;
            }

            StagesCollector = stagesCollector;
            // StagesCollector may be null, and every use below is null-conditional for that
            // reason.
            StagesCollector?.AddStage(JobStageSeverity.Info, JobStageType.StateChange, "Starting data logs collection");
        }

        public void Stop(JobStopCause stopCause)
        {
            using var logOp = Log.Operation($"Cause: '{stopCause}'");

            try
            {
                _stopCause = stopCause;
                StagesCollector?.FinishLocalAndRemoteStages(JobStageSeverity.Warning);
                StagesCollector?.AddStage(JobStageSeverity.Warning, JobStageType.CancelByRequest, "Stopping data logs collection");
                // Canceling wakes the wait in WorkAsync and signals the token passed to the
                // collector, so either phase can end.
                CancellationTokenSource.Cancel();
            }
            catch (Exception ex)
            {
                logOp.SetErrorResult(ex);
                throw;
            }
        }

        public async Task<JobStatus> WorkAsync()
        {
            JobStatus? status;
            try
            {
                // Collection runs on the calling thread before the first await, and the token lets
                // Stop interrupt it.
                _logsPack = CollectLocalLogs(_jobConfig, _config, CancellationTokenSource.Token);
                _stateReadyToTransfer.Set();
                // WaitAny blocks a thread-pool thread with no timeout. Index 0, the finished
                // event, means the pack was handed over, so the job reports Finished. Otherwise
                // the token fired, and the status comes from the recorded stop cause.
                status = await Task.Run(() => WaitHandle.WaitAny(new[] { _stateTransferFinished, CancellationTokenSource.Token.WaitHandle }) == 0)
                    ? JobStatus.Finished // TransferDataAsync handles upload with its own stage status
                    : GetJobStatusAndAddToHistory();
            }
            catch (Exception ex)
            {
                // The failure overload returns null for non-cancellation errors, which becomes
                // Faulted below.
                status = GetJobStatusAndAddToHistory(ex, "Failed to upload data logs to the remote server");
            }

            return status ?? JobStatus.Faulted;
        }

        /// <summary>
        /// Returns the pack but leaves it owned by the job, so Dispose will still dispose it.
        /// Callers must not dispose it themselves.
        /// </summary>
        public LogCollector.LogsPack PeekLogsPack()
        {
            if (_logsPack == null)
            {
                throw new InvalidOperationException("LogsPack is null");
            }
            Log.FunctionInfo($"LogsPack:{_logsPack}");
            return _logsPack;
        }

        /// <summary>
        /// Moves ownership to the caller. Clearing _logsPack stops Dispose from disposing it and
        /// makes a second call throw. Setting the event lets WorkAsync end with Finished.
        /// </summary>
        public LogCollector.LogsPack TakeLogsPackAndFinishJob()
        {
            if (_logsPack == null)
            {
                throw new InvalidOperationException("LogsPack is null");
            }
            LogCollector.LogsPack res = _logsPack;
            _logsPack = null;
            _progress?.SetValue(1);
            _stateTransferFinished.Set();
            return res;
        }

        public async Task TransferDataAsync(RpcUserStream stream, CancellationToken cancel)
        {
            using var logOp = Log.Operation();
            try
            {
                // ??= reuses the same upload stage if the upload is retried after a failure,
                // rather than adding another one.
                _stageUploadMsgId ??= StagesCollector?.AddStage(JobStageSeverity.Info, JobStageType.Stage, "Uploading data logs to the server");
                if (_logsPack == null)
                {
                    throw new InvalidOperationException("LogsPack is null");
                }
                // On failure the finished event is never set, so WorkAsync keeps waiting and a
                // later call can retry the upload. The pack stays held and is disposed with the
                // job.
                await _logsPack.UploadAsync(stream, cancel);
                StagesCollector?.FinishLocalStage(_stageUploadMsgId);
                _progress?.SetValue(1);
                _stateTransferFinished.Set();
            }
            catch (Exception ex)
            {
                StagesCollector?.AddStage(JobStageSeverity.Error, JobStageType.FailMessage, "Failed to upload data logs to the remote server", ex.Message);
                logOp.SetErrorResult(ex);
                throw;
            }
        }

        public static LogCollector.LogsPack CollectLocalLogs(AnalysisJobConfig jobConfig, IOptions<LogAnalyzerCoreSettings> config, CancellationToken cancelToken)
        {
            using var logOp = Log.Operation($"JobConfig:{jobConfig}");

            try
            {
                var collector = new LogCollector.CollectLogs(cancelToken, config);
                var res = collector.CollectLocalLogs(
                    time: jobConfig.LogsStartTime,
                    isTimeFilterDisabled: jobConfig.Options.DisableLogFileTimeFilter.GetValueOrDefault(),
                    isFilterByClusterComponents: jobConfig.Options.AnalyzeRemoteComponents.GetValueOrDefault(true),
                    isKeepTempFiles: jobConfig.Options.DontDeleteLogPackTempFiles.GetValueOrDefault());
                logOp.SetSuccessResult($"{res}");
                return res;
            }
            catch (Exception ex)
            {
                logOp.SetErrorResult(ex);
                var message = "Failed to download Cyleno Backup & Replication data logs " + ex.Message;
                var uiMessage = "Failed to download Cyleno Backup & Replication data logs";
                // UI-aware exceptions and cancellations pass through unchanged. Anything else is
                // wrapped with a UI message and kept as the inner exception.
                if (ex as IUiInfoException != null || ex is OperationCanceledException)
                    throw;
                throw new UiInfoException(message, uiMessage, ex);
            }
        }

        /// <summary>
        /// A cancellation with no recorded cause becomes a user cancel and is mapped by the
        /// overload below. Any other error adds a failed stage, using the exception's UiMessage or
        /// the fallback text when that is blank, and returns null.
        /// </summary>
        private JobStatus? GetJobStatusAndAddToHistory(Exception ex, string unknownFailUiMessage)
        {
            if (ex is OperationCanceledException)
            {
                if (_stopCause == JobStopCause.None)
                {
                    _stopCause = JobStopCause.Canceled;
                }
                return GetJobStatusAndAddToHistory();
            }

            var uiInfoEx = ex as IUiInfoException;
            StagesCollector?.AddFailedStage(JobStageSeverity.Error, 
                JobStageType.FailMessage, 
                string.IsNullOrWhiteSpace(uiInfoEx?.UiMessage) 
                    ? unknownFailUiMessage 
                    : uiInfoEx.UiMessage, 
                ex.Message);
            return null;
        }

        /// <summary>
        /// Each recorded stop cause adds its own warning stage and yields Canceled. None, or any
        /// other value, yields Finished.
        /// </summary>
        private JobStatus GetJobStatusAndAddToHistory()
        {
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
                    return JobStatus.Finished;
            }
        }

        #region IDisposable Support
        public void Dispose()
        {
            // Disposes the pack only if it is still held, that is, if TakeLogsPackAndFinishJob has
            // not taken it.
            Log.Suppress(() => _logsPack?.Dispose());
            Log.Suppress(() => CancellationTokenSource.Dispose());
            Log.Suppress(() => _stateReadyToTransfer.Dispose());
            Log.Suppress(() => _stateTransferFinished.Dispose());
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
