/*
 * Runs one part of a parent task's work as a background update, with at most one run in flight per
 * instance. The constructor builds a logger that writes to a file keyed by host, task and subtask
 * name, then logs start details. Update starts the derived class's UpdateImpl under a lock, wraps
 * it in a continuation that logs failures, and stores that as Task, which callers await or
 * combine.
 */
using Serilog;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;

namespace MelneRio.Collector.Vbm.SubTasks;

internal abstract class SubTaskBase {
    /// <summary>
    /// Guards _task so that the check-then-start in Update and reads of Task don't interleave
    /// across threads.
    /// </summary>
    private readonly object _lock = new();
    private Task? _task;

    protected SubTaskBase(TaskBase task, string? name) {
        ParentTask = task;
        Name = name;
        Log = GetLogger(task, name);
        Log.LogStartInfo(new StartInfo {
            ("HostId", task.HostId.ToString()),
            ("HostName", task.HostName),
            ("TaskId", task.Id.ToString()),
            ("TaskType", task.GetType().Name),
            ("TaskName", task.Name),
            ("SubTaskType", GetType().Name)
        });
    }

    public string? Name { get; init; }
    public TaskBase ParentTask { get; init; }
    public ILogger Log { get; init; }

    public Task Task {
        get {
            lock (_lock) {
                return _task ?? Task.CompletedTask;
            }
        }
    }

    public abstract ICollection<CollectionBase> Collections { get; }

    protected abstract Task UpdateImpl(RestClient restClient, Endpoint endpoint, CancellationToken cancel);

    public void Update(RestClient restClient, Endpoint endpoint, CancellationToken cancel) {
        lock (_lock) {
            // Only update if we're not already updating
            if (_task?.IsCompleted ?? true) {
                // The stored task is the continuation, so a failure inside UpdateImpl is logged
                // here and not rethrown to whoever awaits Task; if cancel fires before the
                // continuation runs, the stored task ends cancelled.
                _task = UpdateImpl(restClient, endpoint, cancel)
                    .ContinueWith(t => {
                        if (t.Exception != null) {
                            Log.FunctionError(t.Exception, nameof(Update));
                        }
                    }, cancel);
            }
        }
    }

    /// <summary>
    /// Setup logger to log to a unique file handler that is shared across like class instances.
    /// Within same task, each subtask has its own logfile.
    /// </summary>
    /// <param name="task">Parent task.</param>
    /// <param name="name">Subtask name.</param>
    /// <returns></returns>
    private ILogger GetLogger(TaskBase task, string? name) {
        // Keeps only the part before ':', so "vbm01:4443" becomes "vbm01"; a null or empty result
        // falls back to "unknown".
        var hostname = task.HostName?.Split(':')[0];
        if (string.IsNullOrEmpty(hostname)) hostname = "unknown";
        var hostId = task.HostId.ToString()[..8];
        var taskId = task.Id.ToString()[..8];
        var fileId = $"{hostname}_{hostId}_{task.Name}_{taskId}_{name}";
        VbmCollector.SetupLog(fileId, fileId);
        return LogProvider.GetLogger($"{GetType().Name}", fileId);
    }
}
