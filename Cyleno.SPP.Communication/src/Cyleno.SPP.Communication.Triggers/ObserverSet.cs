using System;
using System.Collections.Generic;
using Cyleno.SPP.Communication.Logging;

namespace Cyleno.SPP.Communication.Triggers;

/// <summary>
/// The observers subscribed to a host; Notify calls each of them in turn, and an observer that throws is logged
/// and skipped.
/// </summary>
public sealed class ObserverSet<T>
{
    private readonly object _lock = new object();
    private IHostObserver<T>[] _observers = new IHostObserver<T>[0];

    public IDisposable Subscribe(IHostObserver<T> observer)
    {
        ArgumentNullException.ThrowIfNull(observer);
        lock (_lock)
        {
            // The array is copied on every write, so Notify can read it without the lock. A
            // subscribe or dispose during a Notify only affects later passes.
            _observers = new List<IHostObserver<T>>(_observers) { observer }.ToArray();
        }

        return new Subscription(this, observer);
    }

    public void Notify(T subject, LoggerBase log)
    {
        // This loops over whatever array was current when Notify began.
        foreach (var observer in _observers)
        {
            try
            {
                observer.Notify(subject);
            }
            catch (Exception e)
            {
                log.Warning($"Observer {observer.GetType().Name} failed on {subject}", e);
            }
        }
    }

    private void Remove(IHostObserver<T> observer)
    {
        lock (_lock)
        {
            var observers = new List<IHostObserver<T>>(_observers);
            // List.Remove drops only the first match, so an observer subscribed twice needs both
            // of its subscriptions disposed.
            observers.Remove(observer);
            _observers = observers.ToArray();
        }
    }

    private sealed class Subscription : IDisposable
    {
        private ObserverSet<T> _owner;
        private readonly IHostObserver<T> _observer;

        public Subscription(ObserverSet<T> owner, IHostObserver<T> observer)
        {
            _owner = owner;
            _observer = observer;
        }

        public void Dispose()
        {
            _owner?.Remove(_observer);
            // Clearing the owner makes a second Dispose a no-op.
            _owner = null;
        }
    }
}
