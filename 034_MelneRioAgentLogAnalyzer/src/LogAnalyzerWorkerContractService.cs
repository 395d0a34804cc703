/*
 * Serves the worker-side job calls: starting a log transfer job, polling its state, streaming its
 * collected logs, stopping it and reading its raw state. Every call goes through the shared
 * JobScheduler, which holds jobs by Guid, so the id returned by LogsCollectionStart is the key the
 * other calls need. Most methods wrap their work in a logged operation and turn any exception into
 * an error response instead of throwing. The download call instead returns a stream at once, fills
 * it from a background task and rethrows setup failures.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.SPP.Communication;
using Cyleno.SPP.Communication.TypeProvider;
using MelneRio.Agent.LogAnalyzer.Core;
using MelneRio.Agent.LogAnalyzer.Interface.Types;
using MelneRio.Agent.LogAnalyzer.Jobs;
using MelneRio.Agent.LogAnalyzer.Scheduler;
using MelneRio.Agent.LogAnalyzer.States;
using Cyleno.StructuredLogging;
using Serilog;

namespace MelneRio.Agent.LogAnalyzer
{
    /// <summary>
    /// Program registers this class as a singleton, so the scheduler, controller and options are
    /// shared by all calls.
    /// </summary>
    [ContractHost(ActivationMode = TypeActivationMode.Single)]
    public class LogAnalyzerWorkerContractService : ILogAnalyzerWorkerContract
    {
        private readonly JobScheduler _jobScheduler;
        private LogAnalyzerServiceController _controller;
        /// <summary>
        /// Passed unchanged into each TransferLogs job this service creates.
        /// </summary>
        private IOptions<LogAnalyzerCoreSettings> _options;
        private readonly ILogger<LogAnalyzerMasterContractService> _logger;

        public LogAnalyzerWorkerContractService(JobScheduler jobScheduler, LogAnalyzerServiceController logAnalyzerServiceController, IOptions<LogAnalyzerCoreSettings> options, ILogger<LogAnalyzerMasterContractService> logger)
        {
            _jobScheduler = jobScheduler;
            _controller = logAnalyzerServiceController;
            _options = options;
            _logger = logger;
        }

        /// <summary>
        /// The scheduler assigns the id that is returned, and callers pass it to every later call
        /// about this job. Any exception, from building the job or from AddJob, comes back as an
        /// error response rather than being thrown.
        /// </summary>
        public VidVcfResponse<Guid> LogsCollectionStart(AnalysisJobConfig jobConfig)
        {
            // Disposed when the method returns; the outcome is recorded on it by SetSuccessResult
            // or SetErrorResult before that.
            using var operation = _logger.Operation($"{jobConfig}");

            try
            {
                var job = new TransferLogs(_controller, jobConfig, _options);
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

        public VidVcfResponse<LogsCollectionState> LogsCollectionGetState(Guid jobId)
        {
            using var operation = _logger.Operation($"JobId: '{jobId}'");

            // LogsPack stays unset unless the job is running and has data ready, so callers must
            // check JobState first.
            var state = new LogsCollectionState();

            try
            {
                state.JobState = _jobScheduler.GetJobState(jobId);
                if (state.JobState.JobStatus == JobStatus.Running)
                {
                    // The cast holds for jobs added by LogsCollectionStart. A job of another type
                    // throws InvalidCastException, which the catch below returns as an error
                    // response.
                    var job = (TransferLogs)_jobScheduler.GetJob(jobId);
                    if (job.ReadyToTransfer)
                    {
                        state.LogsPack = job.PeekLogsPack().Model;
                    }
                }

                operation.SetSuccessResult(state.ToString());
                return new VidVcfResponse<LogsCollectionState>(state);
            }
            catch (Exception e)
            {
                operation.SetErrorResult(e);
                return new VidVcfResponse<LogsCollectionState>(e);
            }
        }

        /// <summary>
        /// Returns the stream before any data is written, and the caller reads while the background
        /// task fills it. Failures in GetJob or the cast happen before the task starts, and they
        /// are logged and rethrown rather than wrapped in a response.
        /// </summary>
        public async Task<RpcUserStream> DownloadJobLogsCollection(Guid jobId, CancellationToken cancel)
        {
            try
            {
                var rpcStream = new RpcUserStream();
                var job = (TransferLogs)_jobScheduler.GetJob(jobId);
                // The task is not awaited, so the method returns as soon as the task is started.
                // The caller's cancel token is passed on to the transfer.
                Task.Run(async () =>
                {
                    using var logOp = _logger.Operation($"JobId: '{jobId}'");
                    // Disposing the stream when this task ends ends it for the reader. Without
                    // this the reader would wait for more data. After an Abort below the end
                    // carries the error.
                    await using var stream = rpcStream;
                    try
                    {
                        await job.TransferDataAsync(rpcStream, cancel);
                    }
                    catch (Exception e)
                    {
                        // The error is recorded on this operation only; the method's own catch
                        // never sees transfer failures.
                        logOp.SetErrorResult(e);
                        rpcStream.Abort(e);
                    }
                }).Forget(customData: nameof(DownloadJobLogsCollection));

                return rpcStream;
            }
            catch (Exception ex)
            {
                _logger.FunctionError(ex, $"Failed to download job logs. Job {jobId}");
                throw;
            }
        }

        /// <summary>
        /// Returns true once the scheduler call completes without throwing. Any exception from it
        /// comes back as an error response.
        /// </summary>
        public VidVcfResponse<bool> StopJob(Guid jobId)
        {
            using var operation = _logger.Operation($"Job: '{jobId}'");

            try
            {
                _jobScheduler.StopJob(jobId);
                return new VidVcfResponse<bool>(true);
            }
            catch (Exception e)
            {
                operation.SetErrorResult(e);
                return new VidVcfResponse<bool>(e);
            }
        }

        /// <summary>
        /// Gives the scheduler's state as is, without the logs pack lookup that
        /// LogsCollectionGetState adds.
        /// </summary>
        public VidVcfResponse<JobStateInternal> GetWorkerJobState(Guid jobId)
        {
            using var operation = _logger.Operation($"Job: '{jobId}'");

            try
            {
                var state = _jobScheduler.GetJobState(jobId);
                operation.SetSuccessResult($"State: {state}");
                return new VidVcfResponse<JobStateInternal>(state);
            }
            catch (Exception e)
            {
                operation.SetErrorResult(e);
                return new VidVcfResponse<JobStateInternal>(e);
            }
        }
    }
}
