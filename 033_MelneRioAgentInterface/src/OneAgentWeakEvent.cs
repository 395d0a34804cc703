/*
 * Holds a list of event handlers by weak reference, so subscribing does not by itself keep a
 * handler's target alive. Each delegate is held strongly in a table keyed by its target object, so
 * the delegate lives exactly as long as that target. The listener list is immutable and is
 * replaced on each change. Raise and RaiseSafe iterate a snapshot, so handlers may add or remove
 * listeners during a raise.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;

namespace MelneRio.Agent.Interface;

public sealed class OneAgentWeakEvent<TEventArgs>
{
    ImmutableList<WeakReference<Action<TEventArgs>>> _listeners = ImmutableList<WeakReference<Action<TEventArgs>>>.Empty;
    /// <summary>
    /// A delegate with no target, such as a static method, gets no entry here, so only the caller's
    /// own reference keeps it listed.
    /// </summary>
    readonly ConditionalWeakTable<object, List<object>> _delegateKeepAlive = [];

    public void AddListener(Action<TEventArgs> handler)
    {
        var wr = new WeakReference<Action<TEventArgs>>(handler);
        _listeners = _listeners.Add(wr);

        if (handler.Target != null)
        {
            _delegateKeepAlive.GetOrCreateValue(handler.Target).Add(handler);
        }
    }
    
    public void RemoveListener(Action<TEventArgs> handler)
    {
        // Besides removing the handler, this also drops every entry whose delegate has already
        // been collected.
        _listeners = _listeners.RemoveAll(wr =>
            !wr.TryGetTarget(out var hand) || handler.Equals(hand));

        if (handler.Target != null &&
            _delegateKeepAlive.TryGetValue(handler.Target, out var list))
        {
            list.Remove(handler);
        }
    }

    /// <summary>
    /// A throwing handler propagates out and the remaining handlers are not called.
    /// </summary>
    public void Raise(TEventArgs args)
    {
        foreach (var wr in _listeners.ToList())
        {
            if (wr.TryGetTarget(out var handler))
            {
                handler(args);
            }
            else
            {
                _listeners = _listeners.Remove(wr);
            }
        }
    }

    /// <summary>
    /// Each handler's exception goes to OnError, if one is given, and the loop continues with the
    /// next handler.
    /// </summary>
    public void RaiseSafe(TEventArgs args, Action<Exception>? OnError = null)
    {
        foreach (var wr in _listeners.ToList())
        {
            if (wr.TryGetTarget(out var handler))
            {
                try
                {
                    handler(args);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(e);
                }
            }
            else
            {
                _listeners = _listeners.Remove(wr);
            }
        }
    }
}
