/*
 * Runs a delegate on a new background thread and reports when it ends. DoWork keeps any exception
 * the delegate throws and passes it, or null after normal completion, to OnThreadTerminated.
 */
namespace MelneRio.Agent.Satellites.Utilities;

public class ThreadStartWrapper(ThreadStart worker)
{
    private readonly ThreadStart _delegate = worker;
    private Exception? _ex;

    public Thread? Thread { get; private set; }

    /// <summary> Launches the work in a new background thread </summary>
    /// <param name="priority">Priority of thread</param>
    public Thread LaunchWorkAsync(ThreadPriority priority = ThreadPriority.Normal)
    {
        // ReSharper disable once HeapView.ObjectAllocation.Evident
        var thread = new Thread(DoWork) {IsBackground = true, Priority = priority};
        thread.Start();

        // This is set only after Start, so code already running on the new thread can still see
        // Thread as null.
        Thread = thread;
        return thread;
    }

    private void DoWork()
    {
        try
        {
            _delegate();
        }
        catch(ThreadAbortException abortException)
        {
            _ex = abortException;
        }
        catch(Exception ex)
        {
            _ex = ex;
        }

        // Handlers run on the worker thread itself, after the delegate has finished.
        OnThreadTerminated?.Invoke(this, _ex);
    }

    public event ThreadStartWrapperTerminated? OnThreadTerminated;
}
