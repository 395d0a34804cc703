/*
 * Tracks one job through a single run. The constructor connects the job to a stages collector and
 * a progress callback. StartTask launches the job's WorkAsync on the thread pool, and WorkAsync
 * turns its result or exception into a final status. StartTask, Stop and Dispose hold one lock and
 * share the status field, while WorkAsync and the progress callback write fields without it. A
 * scheduler can poll TimeToStopTask to find runs older than the configured timeout, and
 * MustBeRemoved to drop items that have ended or were disposed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.LogAnalyzer.Core;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Scheduler
{
    /// <summary>
    /// Wraps one IJob with its status, start time and stop cause. Status moves Waiting, WaitingToRun,
    /// Running, then Finished, Faulted or Canceled, with Stopping possible in between.
    /// </summary>
    internal class JobItem : IDisposable
    {
        private static readonly ILogger Log = LogAnalyzerLogProvider.GetLogger();

        private readonly object _lock = new object();
        private readonly JobStagesCollector _jobStagesCollector;

        /// <summary>
        /// A value of -1 means no progress has been reported yet. JobState shows progress only
        /// while the job is Running and the value is not negative, so before any report it shows
        /// null.
        /// </summary>
        private volatile float _progressValue = -1;
        /// <summary>
        /// Starts at 0, and Dispose sets it to 1 with Interlocked, so the body of Dispose runs only
        /// once.
        /// </summary>
        private int _disposing;
        private volatile JobStatus _status;
        private Task _task;
        private DateTimeOffset? _jobStartTime;
        private JobStopCause? _stopCause;

        /// <summary>
        /// CompareExchange with equal values is an atomic read that never changes the field.
        /// </summary>
        private bool Disposed => Interlocked.CompareExchange(ref _disposing, 0, 0) != 0;
        private bool Finished => _status == JobStatus.Finished || _status == JobStatus.Faulted || _status == JobStatus.Canceled;

        public IJob Job { get; }
        public Guid JobId { get; }
        public JobStatus JobStatus => _status;
        public bool TimeToStopTask => IsTimeToStopTask();
        /// <summary>
        /// A Waiting or Stopping item that has not been disposed is kept.
        /// </summary>
        public bool MustBeRemoved => Finished || Disposed;

        public JobStateInternal JobState
        {
            get
            {
                // Built anew from the current fields on each read.
                var jobState = new JobStateInternal()
                {
                    JobStatus = _status,
                    JobInfo = Job.InfoText,
                    Progress = _status == JobStatus.Running && _progressValue >= 0 ? _progressValue : null,
                    StagesInfo = _jobStagesCollector.Messages,
                };

                return jobState;
            }
        }

        public JobItem(AgentId agentId, Guid jobId, IJob job)
        {
            Job = job ?? throw new ArgumentNullException(nameof(job));
            JobId = jobId;

            _jobStagesCollector = new JobStagesCollector(agentId);

            // Progress<float> captures the synchronization context that is current here, if there
            // is one, and posts each report through it to set _progressValue.
            Job.Init(jobId, _jobStagesCollector, new Progress<float>(f => _progressValue = f));
            _status = JobStatus.Waiting;
        }

        /// <summary>
        /// Returns true only for a run that has started, is not stopping, finished or disposed, and
        /// is older than RegistryConfig.JobTimeoutHours. For example, with a limit of 2 hours, a
        /// run started 2.5 hours ago gives true. A Waiting item has no start time, so it never
        /// times out.
        /// </summary>
        private bool IsTimeToStopTask()
        {
            if (Disposed || Finished || _status == JobStatus.Stopping)
                return false;

            if (_jobStartTime.HasValue)
            {
                if ((DateTimeOffset.Now - _jobStartTime.Value).TotalHours > RegistryConfig.JobTimeoutHours)
                    return true;
            }

            return false;
        }

        public void StartTask()
        {
            lock (_lock)
            {
                // A disposed item ignores the request without an error, while a finished or
                // already started item throws.
                if (Disposed)
                    return;

                if (Finished)
                    throw new Exception($"Stopped job cannot be started. Job '{JobId}'");

                if (_status != JobStatus.Waiting)
                    throw new Exception($"Trying to start already working task. Job '{JobId}'");

                Log.LogInformation($"Starting task '{Job.InfoText}'. Job '{JobId}'");

                _jobStartTime = DateTimeOffset.Now;
                _status = JobStatus.WaitingToRun;
                // Status is set to WaitingToRun before the task starts, so a second StartTask on this
                // item throws and does not start another run.
                _task = Task.Run(WorkAsync);
            }
        }

        /// <summary>
        /// Records the cause, passes it to the job, then marks the item Stopping without waiting
        /// for the run to end. A repeated call only logs a warning.
        /// </summary>
        public void Stop(JobStopCause stopCause)
        {
            lock (_lock)
            {
                if (Disposed)
                    return;

                if (Finished || _status == JobStatus.Stopping)
                {
                    Log.LogWarning($"Trying to stop job again. Job '{JobId}'");
                    return;
                }

                _stopCause = stopCause;
                // For an item that is still Waiting, the job receives Stop, but StopInternal
                // leaves the status as Waiting.
                Job.Stop(stopCause);
                StopInternal(false);
            }
        }

        public void Dispose()
        {
            lock (_lock)
            {
                // The flag is set before StopInternal runs, so later calls return at once even if
                // StopInternal throws.
                if (Interlocked.CompareExchange(ref _disposing, 1, 0) != 0)
                    return;

                StopInternal(true);
                // The job is disposed only if it implements IDisposable.
                Log.Suppress(() => { (Job as IDisposable)?.Dispose(); });
            }
        }

        private void StopInternal(bool waitStopping)
        {
            // A job never started has no task to wait for, so status stays Waiting.
            if (_status == JobStatus.Waiting || Finished)
                return;

            _status = JobStatus.Stopping;
            Log.LogInformation($"Stopping task '{Job.InfoText}'. Job '{JobId}'");

            // Only Dispose waits. The limit is RegistryConfig.JobStoppingTimeoutSec in
            // milliseconds, so 30 seconds gives 30000. If _task is null, the ?. gives null, which
            // is not equal to false, so nothing throws.
            if (waitStopping)
            {
                if (_task?.Wait(RegistryConfig.JobStoppingTimeoutSec * 1000) == false)
                    throw new TimeoutException($"Unable to stop job '{JobId}'");

                Log.LogInformation($"Stopped task '{Job.InfoText}'. Job '{JobId}'");
            }
        }

        /// <summary>
        /// Runs on the thread pool from StartTask. If the item was disposed first, it returns early
        /// and the status stays WaitingToRun.
        /// </summary>
        private async Task WorkAsync()
        {
            if (Disposed)
                return;

            // Set without the lock, so a concurrent Stop can see WaitingToRun and then have Stopping
            // overwritten here.
            _status = JobStatus.Running;

            try
            {
                Log.LogDebug($"Started job '{JobId}'");
                var result = await Job.WorkAsync();

                // Any other status the job returns, such as Running, is recorded as Finished.
                if (result == JobStatus.Faulted || result == JobStatus.Finished || result == JobStatus.Canceled)
                    _status = result;
                else
                    _status = JobStatus.Finished;

                Log.LogInformation($"{_status} task. Job '{JobId}' '{Job.InfoText}'");
            }
            catch (OperationCanceledException)
            {
                Log.LogWarning($"Canceled task. Job '{JobId}' '{Job.InfoText}'. Cause: '{_stopCause}'");
                _status = JobStatus.Canceled;
            }
            catch (Exception ex)
            {
                Log.LogError($"Task fault. Job '{JobId}' '{Job.InfoText}'\r\n{ex}");
                _status = JobStatus.Faulted;
            }
        }
    }
}
