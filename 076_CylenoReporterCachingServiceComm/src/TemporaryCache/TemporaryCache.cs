/*
 * Buffers items in memory and writes them in batches through the abstract SaveInDatabase, driven
 * by a one-shot timer. Add appends under Lock and starts the timer only when none is pending; the
 * callback swaps the buffer under the lock, saves outside it, then reschedules or stops the timer.
 * An optional saver restores leftovers at construction and receives unsaved items on Dispose,
 * which also nulls the buffer so later Adds only log a warning.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Microsoft.Extensions.Logging;

namespace Cyleno.Reporter.CachingService.Common.TemporaryCache;

public abstract class TemporaryCache<T> : IDisposable
{
    private const int Msec = 1000;
    /// <summary>
    /// Null means no save is pending; only ScheduleTimer creates it and StopTimer clears it.
    /// </summary>
    private Timer? _saveTask;

    /// <summary>
    /// Becomes null after Dispose, which every method treats as the disposed state; subclasses
    /// touching it must hold Lock.
    /// </summary>
    protected ICollection<T>? TasksForSaveToDb;
    /// <summary>
    /// Milliseconds before the follow-up save once a batch has run, and Delay's fallback for
    /// negative input.
    /// </summary>
    protected int SaveInterval = 60 * Msec;
    protected readonly object Lock = new();
    private readonly bool _keepRecordsOnSaveError;
    private readonly ITemporaryCacheSaver<T>? _cacheSaver;

    public abstract void SaveInDatabase(ICollection<T> data);

    /// <summary>
    /// Never assigned here, so derived classes override it, and the override must work when the
    /// base constructor's LoadCache logs.
    /// </summary>
    protected virtual ILogger Log { get; }
    public IReadOnlyList<T> Tasks
    {
        get
        {
            lock (Lock)
            {
                // Returns a copy, so callers never see later changes; after Dispose the null
                // buffer makes the List constructor throw ArgumentNullException.
                return (new List<T>(TasksForSaveToDb!)).AsReadOnly();
            }
        }
    }

    private int _delay = 60 * Msec;

    public int Delay
    {
        get => _delay / Msec;
        // Delay is in seconds: setting 5 stores 5000 ms, while -1 stores SaveInterval, 60000 by
        // default, so the getter then reads 60.
        set => _delay = value >= 0 ? value * Msec : SaveInterval;
    }

    protected TemporaryCache() : this(false) { }
    protected TemporaryCache(bool keepRecordsOnSaveError) : this(keepRecordsOnSaveError, null) { }
    protected TemporaryCache(bool keepRecordsOnSaveError, ITemporaryCacheSaver<T>? cacheSaver)
    {
        TasksForSaveToDb = CreateCollection();
        _keepRecordsOnSaveError = keepRecordsOnSaveError;
        _cacheSaver = cacheSaver;
        LoadCache();
    }

    protected virtual ICollection<T> CreateCollection()
    {
        return new List<T>();
    }

    public virtual void Add(IEnumerable<T> tasks)
    {
        lock (Lock)
        {
            if (TasksForSaveToDb is not null)
            {
                foreach (var task in tasks)
                {
                    TasksForSaveToDb.Add(task);
                }

                ScheduleTimer();
            }
            else
            {
                Log.LogWarning($"Add: <{typeof(T).Name}>, a saving is skipped, count=[{tasks.Count()}], the saver is disposed");
            }
        }
    }

    public virtual void Add(T task)
    {
        lock (Lock)
        {
            if (TasksForSaveToDb is not null)
            {
                TasksForSaveToDb.Add(task);
                ScheduleTimer();
            }
            else
            {
                Log.LogWarning("Add: <" + typeof(T).Name + ">, a saving is skipped, the saver is disposed");
            }
        }
    }

    protected void ScheduleTimer()
    {
        // Callers hold Lock; the timer fires once after _delay ms, and a pending timer is left
        // alone, so adds at 0 s and 50 s with a 60 s delay are saved together.
        if (_saveTask == null)
        {
            _saveTask = new Timer(SaveQueue, null, _delay, -1);
        }
    }
        
    public virtual void Dispose()
    {
        Log.LogInformation("Dispose: <" + typeof(T).Name + "> begin");
        try
        {
            // Flushes outside the lock first; afterwards only items added meanwhile or kept after
            // a failed save remain, and those go to the saver before the buffer is nulled.
            SaveQueue(null);
            lock (Lock)
            {
                if (TasksForSaveToDb is not null)
                {
                    StopTimer();
                    SaveCache();
                    TasksForSaveToDb = null;
                }
            }
        }
        catch (Exception ex)
        {
            Log.LogError(ex, String.Empty); // no throw
        }
        Log.LogInformation("Dispose: <" + typeof(T).Name + "> end");
    }

    private void StopTimer()
    {
        if (_saveTask is not null)
        {
            _saveTask.Dispose();
            _saveTask = null;
        }
    }

    void SaveQueue(object? args)
    {
        Log.LogDebug("Save <" + typeof(T).Name + "> begin");

        ICollection<T>? tasksForSave = null;
        bool isSuccessfulSaveData = false;

        try
        {
            lock (Lock)
            {
                if (TasksForSaveToDb is not null && TasksForSaveToDb.Count > 0)
                {
                    tasksForSave = TasksForSaveToDb;
                    TasksForSaveToDb = CreateCollection();
                }
            }

            // Do not save while under lock
            if (tasksForSave is not null && tasksForSave.Count > 0)
            {
                var sw = new Stopwatch();
                sw.Start();
                Log.LogInformation($"Save {tasksForSave.Count} records to DB from <{typeof(T).Name}> begin");
                SaveInDatabase(tasksForSave);
                Log.LogInformation($"Save from <{typeof(T).Name}> end: durations={sw.Elapsed.TotalMilliseconds} msec.");
                isSuccessfulSaveData = true;
            }
        }
        catch (Exception ex)
        {
            Log.LogError(ex, String.Empty);
        }
        finally
        {
            // for (;;) cycle preventing
            Timer? saveTask = null;
            lock (Lock)
            {
                if (TasksForSaveToDb is not null)
                {
                    // Only with the keep flag is a failed batch restored, ahead of items added
                    // during the save, e.g. failed [a, b] plus new c gives [a, b, c]; otherwise
                    // the batch is dropped after logging.
                    if (tasksForSave is not null && !isSuccessfulSaveData && _keepRecordsOnSaveError)
                    {
                        // tasks are saved with a gap because saving did not complete
                        foreach (var taskWithDbError in TasksForSaveToDb)
                        {
                            tasksForSave.Add(taskWithDbError);
                        }
                        TasksForSaveToDb = tasksForSave;
                    }

                    // A still-existing firing timer is reused and pushed out by SaveInterval; if
                    // none exists ScheduleTimer creates one with _delay and Change is skipped. An
                    // empty buffer stops the timer, so the next Add starts a fresh countdown.
                    if (TasksForSaveToDb.Count > 0)
                    {
                        saveTask = _saveTask; // _saveTask two times wile lock
                        ScheduleTimer();
                    }
                    else
                    {
                        StopTimer();
                    }

                    saveTask?.Change(SaveInterval, -1);
                }
            }
            Log.LogDebug("Save <" + typeof(T).Name + "> end");
        }
    }

    private void LoadCache()
    {
        if (_cacheSaver == null)
        {
            return;
        }

        try
        {
            IEnumerable<T>? items = _cacheSaver.Load();
            if (items != null)
            {
                Add(items);
            }

            // Clear runs only after Load and Add succeed, so a failing Load leaves the store
            // untouched and construction continues after logging.
            _cacheSaver.Clear();
        }
        catch (Exception ex)
        {
            Log.LogError(ex, string.Empty);
        }
    }

    private void SaveCache()
    {
        if (_cacheSaver == null)
        {
            return;
        }

        try
        {
            // Called from Dispose under Lock before the buffer is nulled; an empty buffer clears
            // the store so the next LoadCache finds nothing.
            if (TasksForSaveToDb!.Count > 0)
            {
                Log.LogInformation("SaveCache: " + typeof(T).Name + " begin");
                _cacheSaver.Save(TasksForSaveToDb);
                Log.LogInformation("SaveCache: " + typeof(T).Name + " end");
            }
            else
            {
                _cacheSaver.Clear();
            }
        }
        catch (Exception ex)
        {
            Log.LogError(ex, string.Empty);
        }
    }
}
