/*
 * Tracks jobs in memory under fresh Guid ids and drives them from a timer that ticks every 5
 * seconds after OnServiceStart. Each tick removes jobs flagged for removal, starts waiting jobs
 * and stops jobs whose time window has run out. Before a job leaves memory, its state is saved to
 * PackageStorage, so FindJobState can still answer from storage afterwards. Saved states older
 * than seven days are pruned on start and on stop. OnServiceStop stops, disposes and saves every
 * remaining job, and Dispose runs that shutdown only once.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Configuration.Services;
using MelneRio.Agent.Core;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.LogAnalyzer.Db;
using MelneRio.Agent.LogAnalyzer.Interface.KnownData;
using MelneRio.Agent.LogAnalyzer.Interface.Types;
using MelneRio.Enums;

namespace MelneRio.Agent.LogAnalyzer.Scheduler;

public class JobScheduler : IDisposable
{
    /// <summary>
    /// Taken with Monitor.TryEnter, so a tick that fires while the previous one is still running is
    /// skipped rather than queued.
    /// </summary>
    private readonly object _timerLock = new();

    /// <summary>
    /// Replaced on every OnServiceStart; once cancelled it marks the scheduler as stopped for both
    /// the timer callback and OnServiceStop.
    /// </summary>
    private CancellationTokenSource _cancellationTokenSource = new();
    private ConcurrentDictionary<Guid, JobItem> Jobs { get; } = new();

    private readonly IOptions<LogAnalyzerSatelliteConfig> _options;
    private readonly ILogger _logger;
    private readonly IAgentStatusInfoNotifier _agentStatusInfoNotifier;

    /// <summary>
    /// 0 until Dispose first runs, then 1. Disposed reads it with CompareExchange(…, 0, 0), which
    /// can only write 0 over 0, so reading never changes it.
    /// </summary>
    private int _disposing;
    private bool Disposed => Interlocked.CompareExchange(ref _disposing, 0, 0) != 0;

    private readonly AgentId _agentId;

    private Timer Timer { get; }
    private PackageStorageAdapter PackageStorage { get; }
    public event Action<Guid, IJob>? OnJobFinished;

    public JobScheduler(PackageStorageAdapter packageStorage,
        IOptions<LogAnalyzerSatelliteConfig> options,
        ILogger<JobScheduler> logger, IAgentStatusInfoNotifier agentStatusInfoNotifier)
    {
        _options = options;
        _logger = logger;
        _agentStatusInfoNotifier = agentStatusInfoNotifier;
        _agentId = options.Value.AgentId;
        PackageStorage = packageStorage;
        // Created disarmed (infinite due time and period), so nothing ticks until OnServiceStart
        // arms it.
        Timer = new Timer(OnSchedulerTimer!, null, Timeout.Infinite, Timeout.Infinite);
    }

    public Guid AddJob(IJob job)
    {
        if (Disposed) 
        {
            throw new ObjectDisposedException(nameof(JobScheduler));
        }

        // The id is a new Guid, so TryAdd fails only on a collision; the caller keeps the id to
        // query or stop the job.
        var jobId = Guid.NewGuid();
        var jobItem = new JobItem(_agentId, jobId, job);
        if (!Jobs.TryAdd(jobId, jobItem))
        {
            throw new InvalidOperationException($"Unable add a job {job.GetType().Name} to the job list. Id {jobId}");
        }
        return jobId;
    }

    public void StopJob(Guid jobId)
    {
        if (!Jobs.TryGetValue(jobId, out var jobItem))
        {
            // The job has already left memory, so its persisted state decides: a terminal status
            // only logs a warning. GetJobState throws if the id is not in storage either.
            var state = GetJobState(jobId);
            switch (state.JobStatus)
            {
                case JobStatus.Canceled:
                case JobStatus.Finished:
                case JobStatus.Faulted:
                    _logger.FunctionWarning($"Job {jobId} is not running");
                    return;
            }
            throw new IndexOutOfRangeException($"Job {jobId} not found");
        }

        // Only signals the job; the item stays in Jobs until a timer tick finds MustBeRemoved set.
        jobItem.Stop(JobStopCause.Canceled);
    }

    public IJob? FindJob(Guid jobId)
    {
        if (!Jobs.TryGetValue(jobId, out var jobItem))
        {
            return null;
        }
        return jobItem.Job;
    }

    public IJob GetJob(Guid jobId)
    {
        return GetJobItem(jobId).Job;
    }

    public JobStateInternal GetJobState(Guid jobId)
    {
        var jobState = FindJobState(jobId);
        if (jobState == null)
        {
            throw new IndexOutOfRangeException($"Job '{jobId}' not found");
        }
        return jobState;
    }

    public JobStateInternal? FindJobState(Guid jobId)
    {
        if (!Jobs.TryGetValue(jobId, out var jobItem))
        {
            // Falls back to the state saved by RemoveJobItem or OnServiceStop; returns null if
            // storage has no entry for the key.
            return PackageStorage.FindObject<PackageStorageAdapter.DbItem<Guid, JobStateInternal>>(item => item.Key == jobId)?.Value;
        }
        return jobItem.JobState;
    }

    public void OnServiceStart()
    {
        _logger.LogInformation("Starting scheduler");

        // The old source may already be cancelled by OnServiceStop, which returns early on a
        // cancelled source, so a restart needs a fresh one.
        _logger.Suppress(() => { _cancellationTokenSource.Dispose(); });
        _cancellationTokenSource = new CancellationTokenSource();

        // First tick after 5 s, then every 5 s.
        Timer.Change(5000, 5000);
        RemoveOldDbValues();
    }

    public void OnServiceStop()
    {
        // Makes stop idempotent, so Dispose after an explicit OnServiceStop does not repeat the
        // shutdown.
        if (_cancellationTokenSource.IsCancellationRequested)
            return;

        _logger.LogInformation("Stopping scheduler");
        // -1 is Timeout.Infinite, which disarms the timer before the token is cancelled.
        Timer.Change(-1, -1);
        _cancellationTokenSource.Cancel();

        foreach (var key in Jobs.Keys)
        {
            try
            {
                // Each job is taken out, stopped, disposed and then saved; a failure on one job is
                // logged and the loop moves on to the next key.
                if (Jobs.TryRemove(key, out var item))
                {
                    item.Stop(JobStopCause.ServiceStop);
                    item.Dispose();

                    var state = item.JobState;
                    PackageStorage.InsertObject(new PackageStorageAdapter.DbItem<Guid, JobStateInternal>(item.JobId,
                        state));
                }
            }
            catch (Exception e)
            {
                _logger.FunctionError($"Disposing job {key} error.\r\n{e}");
            }
        }
       
        // Prunes only after the current states are saved, so they carry fresh modification times.
        RemoveOldDbValues();
    }

    private JobItem GetJobItem(Guid jobId)
    {
        if (!Jobs.TryGetValue(jobId, out var jobItem))
        {
            throw new IndexOutOfRangeException($"Job '{jobId}' not found");
        }

        return jobItem;
    }

    private void RemoveJobItem(JobItem jobItem)
    {
        if (Disposed)
            return;

        _logger.LogInformation($"Removing Job {jobItem.Job.GetType().Name} '{jobItem.JobId}' from jobs list");
        // The state is saved before the item leaves Jobs, so at any moment FindJobState finds the
        // job either in memory or in storage.
        var jobState = jobItem.JobState;
        //Если задача подошла к концу сам то статус не должен меняться
        if (jobState.JobStatus != JobStatus.Finished && jobState.JobStatus != JobStatus.Faulted)
        {
            // Any other status, such as Waiting, is recorded as Canceled.
            jobState.JobStatus = JobStatus.Canceled;
        }
        PackageStorage.InsertObjectWithIndex(new PackageStorageAdapter.DbItem<Guid, JobStateInternal>(jobItem.JobId, jobState));
        
        if (!Jobs.TryRemove(jobItem.JobId, out var removedItem))
        {
            _logger.LogError($"Unable to remove Job {jobItem.Job.GetType().Name} {jobItem.JobId} from jobs list");
        }
        else
        {
            removedItem.Dispose();
        }

        try
        {
            // A subscriber's exception is logged as a warning so the timer loop keeps processing
            // the remaining jobs.
            OnJobFinished?.Invoke(jobItem.JobId, jobItem.Job);
        }
        catch (Exception e)
        {
            _logger.FunctionWarning(e.ToString());
        }

    }


    private void RemoveOldDbValues()
    {
        // For example, a prune run at noon deletes saved states last modified before noon seven
        // days earlier.
        var minDate = DateTimeOffset.UtcNow.AddDays(-7);
        PackageStorage.DeleteObjects<PackageStorageAdapter.DbItem<Guid, JobStateInternal>>(item =>
            item.ModifiedTime < minDate);

    }

    private void OnSchedulerTimer(object state)
    {
        // Ticks that arrive after stop or dispose do nothing.
        if (Disposed || _cancellationTokenSource.IsCancellationRequested)
            return;

        if (!Monitor.TryEnter(_timerLock))
        {
            return;
        }

        try
        {
            // The checks run in order: removal, work mode, start, time window. A job started on
            // this tick is checked against its window only on a later tick.
            foreach (var jobItem in Jobs.Values)
            {
                if (jobItem.MustBeRemoved)
                {
                    RemoveJobItem(jobItem);
                    continue;
                }
                // In this work mode every job is stopped instead of started; stopped jobs are
                // removed on later ticks once MustBeRemoved is set, and one never started (still
                // Waiting, which Stop leaves) at once.
                if(_agentStatusInfoNotifier.AgentStatusInfo.AgentWorkMode == AgentWorkMode.Mydomain_OneComponent)
                {
                    jobItem.Stop(JobStopCause.ServiceStop);
                    if (jobItem.JobStatus == JobStatus.Waiting)
                        RemoveJobItem(jobItem);
                    continue;
                }

                if (jobItem.JobStatus == JobStatus.Waiting)
                {
                    // Start new job tasks
                    jobItem.StartTask();
                    continue;
                }
                if (jobItem.TimeToStopTask)
                {
                    // Jobs that are neither waiting nor flagged for removal are stopped once
                    // TimeToStopTask reports their window has passed.
                    jobItem.Stop(JobStopCause.TimeWindowExceed);
                }
            }
        }
        catch (Exception err)
        {
            // An exception ends this tick's loop; the jobs not yet visited are handled on the next
            // tick.
            _logger.FunctionError(err);
        }
        finally
        {
            Monitor.Exit(_timerLock);
        }
    }

    public void Dispose()
    {
        // Only the first caller switches 0 to 1 and proceeds; later calls return.
        if (Interlocked.CompareExchange(ref _disposing, 1, 0) != 0)
        {
            return;
        }

        // Shutdown runs before the timer is disposed, and each step goes through its own Suppress
        // call.
        _logger.Suppress(OnServiceStop);
        _logger.Suppress(() => { Timer.Dispose(); });
        _logger.Suppress(() => { _cancellationTokenSource.Dispose(); });
    }
}
