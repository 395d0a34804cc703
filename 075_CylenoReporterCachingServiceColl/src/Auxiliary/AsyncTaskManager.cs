using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.AsyncTasks;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;

namespace Cyleno.Reporter.CachingService.Collector.Auxiliary;

/// <summary>
/// Keeps the asynchronous data set preparation tasks in memory by id. A task starts Pending; Success,
/// Failure and Cancel move it out of Pending once. As a background service it drops tasks older than
/// the configured absolute expiration, checking every OutDateCheckPeriod.
/// </summary>
internal sealed class AsyncTaskManager : IAsyncTaskManager, IBackgroundService, IDisposable
{
    /// <summary>
    /// State and Error change and are read only under a lock on the entry. SectionsReady is
    /// replaced as a whole, without the lock.
    /// </summary>
    private sealed class Entry
    {
        public readonly CancellationTokenSource Cancellation = new();
        public readonly DateTime CreationTime = DateTime.UtcNow;
        public EAsyncTaskState State = EAsyncTaskState.Pending;
        public string? Error;
        public IReadOnlyCollection<int> SectionsReady = Array.Empty<int>();
    }

    private readonly ConcurrentDictionary<Guid, Entry> _tasks = new();
    private readonly AsyncTaskManagementConfiguration _configuration;
    private readonly ILogger<AsyncTaskManager> _logger;

    public AsyncTaskManager(IOptionsSnapshot<AsyncTaskManagementConfiguration> configuration, ILogger<AsyncTaskManager> logger)
    {
        _configuration = configuration.Value;
        _logger = logger;
    }

    public AsyncTask Create()
    {
        var taskId = Guid.NewGuid();
        var entry = new Entry();
        _tasks[taskId] = entry;
        _logger.LogInformation("Async task {TaskId} created", taskId);
        // The caller gets a copy of the state at this moment. Later changes show only through a
        // new Get.
        return Snapshot(taskId, entry);
    }

    /// <summary>
    /// Null for an unknown or expired task id.
    /// </summary>
    public AsyncTask Get(Guid taskId)
        => _tasks.TryGetValue(taskId, out var entry) ? Snapshot(taskId, entry) : null!;

    public void Cancel(Guid taskId)
    {
        if (!_tasks.TryGetValue(taskId, out var entry))
        {
            return;
        }

        // The token fires only when this call moved the task out of Pending. Cancelling a finished
        // or unknown task does nothing.
        if (Finish(taskId, entry, EAsyncTaskState.Cancelled, null))
        {
            // Cancel runs outside the entry lock, so callbacks registered on the token never run
            // while the lock is held.
            entry.Cancellation.Cancel();
        }
    }

    public void Success(Guid taskId)
    {
        if (_tasks.TryGetValue(taskId, out var entry))
        {
            Finish(taskId, entry, EAsyncTaskState.Success, null);
        }
    }

    public void Failure(Guid taskId, string error)
    {
        if (_tasks.TryGetValue(taskId, out var entry))
        {
            Finish(taskId, entry, EAsyncTaskState.Failure, error);
        }
    }

    public void SectionsReady(Guid taskId, IReadOnlyCollection<int> sectionsReady)
    {
        if (_tasks.TryGetValue(taskId, out var entry))
        {
            // This is replaced whatever the state, so a finished task still accepts new sections.
            entry.SectionsReady = sectionsReady;
        }
    }

    public async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        // Zero or negative settings fall back to the defaults, and PeriodicTimer needs a positive
        // period. An expiration of 60 minutes checked every 5 minutes removes a task 60 to 65
        // minutes after creation.
        var expiration = _configuration.AbsoluteExpiration > TimeSpan.Zero ? _configuration.AbsoluteExpiration : AsyncTaskManagementConfiguration.Default.AbsoluteExpiration;
        var period = _configuration.OutDateCheckPeriod > TimeSpan.Zero ? _configuration.OutDateCheckPeriod : AsyncTaskManagementConfiguration.Default.OutDateCheckPeriod;
        using var timer = new PeriodicTimer(period);
        try
        {
            // The first check runs one period after start. Stopping the service ends the loop
            // without an error.
            while (await timer.WaitForNextTickAsync(stoppingToken))
            {
                // Age counts from creation, not from finishing, so a task still Pending is dropped
                // too. Its token is disposed, not cancelled.
                RemoveOutdated(DateTime.UtcNow - expiration);
            }
        }
        catch (OperationCanceledException) when (stoppingToken.IsCancellationRequested)
        {
        }
    }

    public void Dispose()
    {
        foreach (var entry in _tasks.Values)
        {
            entry.Cancellation.Dispose();
        }

        _tasks.Clear();
    }

    private void RemoveOutdated(DateTime createdBefore)
    {
        foreach (var (taskId, entry) in _tasks)
        {
            // Only the caller whose TryRemove succeeds disposes the entry. Removing while
            // enumerating a ConcurrentDictionary is allowed.
            if (entry.CreationTime < createdBefore && _tasks.TryRemove(taskId, out _))
            {
                _logger.LogInformation("Async task {TaskId} expired", taskId);
                entry.Cancellation.Dispose();
            }
        }
    }

    private bool Finish(Guid taskId, Entry entry, EAsyncTaskState state, string? error)
    {
        // The check and the change are one step, so racing Success, Failure and Cancel calls
        // finish a task once.
        lock (entry)
        {
            if (entry.State != EAsyncTaskState.Pending)
            {
                return false;
            }

            entry.Error = error;
            entry.State = state;
        }

        _logger.LogInformation("Async task {TaskId} finished: {State} {Error}", taskId, state, error);
        return true;
    }

    private static AsyncTask Snapshot(Guid taskId, Entry entry)
    {
        // The lock keeps State and Error read as a matching pair.
        lock (entry)
        {
            return new AsyncTask
            {
                TaskId = taskId,
                State = entry.State,
                Error = entry.Error,
                CancellationToken = entry.Cancellation.Token,
                SectionsReady = entry.SectionsReady
            };
        }
    }
}
