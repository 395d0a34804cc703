using System.Collections.Generic;

namespace Cyleno.SPP.Communication.Logging;

/// <summary>
/// Process-wide list of listeners that the channel layer's loggers write to; with none registered, messages are
/// dropped.
/// </summary>
public sealed class LogProvider
{
    private readonly object _lock = new object();
    private ILogListener[] _listeners = new ILogListener[0];

    public static LogProvider Instance { get; } = new LogProvider();

    public void RegisterListener(ILogListener listener)
    {
        lock (_lock)
        {
            var listeners = new List<ILogListener>(_listeners) { listener };
            _listeners = listeners.ToArray();
        }
    }

    internal void Write(ref LogMessage message)
    {
        foreach (var listener in _listeners)
        {
            try
            {
                listener.WriteMessage(ref message);
            }
            catch
            {
                // A failing listener must not break the channel that logs.
            }
        }
    }
}
