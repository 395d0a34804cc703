/*
 * Keeps a Windows service's pending start or stop from timing out while long work runs. Begin
 * starts an above-normal-priority background thread that asks for two more seconds about every
 * second, so each grant overlaps the next. Wrapping the work in a using block ends the requests
 * when the work finishes.
 */
using System.ServiceProcess;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Configuration.Logging;

namespace MelneRio.Agent.Satellites.Utilities;

public class PendingScope : IDisposable
{
    private static readonly ILogger AgentLogger = OneAgentLogProvider.GetLogger();
        
    private const int ONE_SEC = 1000;
    private const int TWO_SEC = 2000;

    private readonly ServiceBase _service;
    private Thread? _updatePendingStateThread;
    /// <summary>
    /// The flag is 0 while active and 1 once disposed. The worker reads it with VolatileRead, and
    /// Dispose sets it with Interlocked.Exchange, so Dispose runs its body only once.
    /// </summary>
    private int _disposed;

    public static PendingScope Begin(ServiceBase service)
    {
        return new PendingScope(service);
    }

    private PendingScope(ServiceBase service)
    {
        _service = service;

        // ReSharper disable once HeapView.ObjectAllocation.Evident
        _updatePendingStateThread = new ThreadStartWrapper(() => UpdatePendingState(null))
            .LaunchWorkAsync(ThreadPriority.AboveNormal);
    }

    private void UpdatePendingState(object? state)
    {
        while (Thread.VolatileRead(ref _disposed) == 0)
        {
            _service.RequestAdditionalTime(TWO_SEC);
            CurrentThreadWait(ONE_SEC);
        }
    }

    private void CurrentThreadWait(int millisecondsTimeout)
    {
        // A thread joining itself can never see itself end, so this waits for the full timeout,
        // like a sleep.
        Thread.CurrentThread.Join(millisecondsTimeout);
    }

    public void Dispose()
    {
        if (Interlocked.Exchange(ref _disposed, 1) != 0)
        {
            return;
        }

        var updatePendingStateThread = _updatePendingStateThread;
        _updatePendingStateThread = null;
        try
        {
            // The loop checks the flag about once a second, so it normally exits within this
            // two-second wait. If it does not, Interrupt wakes its Join, and Abort is the last
            // resort. Any exception from these steps is swallowed.
            if (updatePendingStateThread is {IsAlive: true} currentUpdatePendingStateThread && !currentUpdatePendingStateThread.Join(TWO_SEC))
            {
                currentUpdatePendingStateThread.Interrupt();
                Thread.Sleep(1);
                if (!currentUpdatePendingStateThread.Join(1))
                {
                    AgentLogger.LogWarning($"Service pending thread abort called after waiting {TWO_SEC} ms.");
                    currentUpdatePendingStateThread.Abort(); // NOSONAR
                }
            }
        }
        catch(Exception)
        {
            // ignore
        }
    }
}
