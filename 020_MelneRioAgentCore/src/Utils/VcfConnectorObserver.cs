/*
 * Turns channel-host events into two callbacks: an attach calls onConnected, while a channel error
 * or a detach calls onError, with a null exception for a detach. Each call passes _isStarting so
 * handlers can tell the first connection outcome from later ones. Only an attach or detach clears
 * the flag; errors leave it set.
 */
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core.Utils;

public class VcfConnectorObserver : IHostObserver<ChannelHostStateEvent>
{
    public delegate void OnConnectedDelegate(ChannelEndPoint channel, bool isStarting);

    public delegate void OnConnectionErrorDelegate(ChannelEndPoint channel, Exception? error, bool isStarting);

    private OnConnectedDelegate? onConnected;
    private OnConnectionErrorDelegate? onError;
    /// <summary>
    /// Starts true and becomes false after the first attach or detach.
    /// </summary>
    private bool _isStarting;

    public VcfConnectorObserver(OnConnectedDelegate onConnected, OnConnectionErrorDelegate onError)
    {
        this.onConnected = onConnected;
        this.onError = onError;
        this._isStarting = true;
    }

    void IHostObserver<ChannelHostStateEvent>.Notify(ChannelHostStateEvent subject)
    {
        if (subject is ChannelHostChannelError error)
        {
            onError?.Invoke(error.ChannelEndPoint, error.Error, _isStarting);
        }
        else if (subject is ChannelHostDetachChannel connector)
        {
            // A detach is reported as an error without an exception.
            onError?.Invoke(connector.ChannelEndPoint, null, _isStarting);
            // Cleared after the callback runs, so that callback still sees the starting flag.
            this._isStarting = false;
        }
        else if (subject is ChannelHostAttachChannel detector)
        {
            onConnected?.Invoke(detector.ChannelEndPoint, _isStarting);
            this._isStarting = false;
        }
    }
}
