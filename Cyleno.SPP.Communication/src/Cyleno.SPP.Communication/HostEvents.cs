using System;

namespace Cyleno.SPP.Communication;

/// <summary>
/// Receives the state events of a channel host or connector it was subscribed to.
/// </summary>
public interface IHostObserver<T>
{
    void Notify(T subject);
}

/// <summary>
/// Base of the events a host raises; ChannelHost is the host or connector that raised it.
/// </summary>
public abstract class ChannelHostStateEvent
{
    protected ChannelHostStateEvent(ChannelHostBase channelHost)
    {
        ChannelHost = channelHost;
    }

    public ChannelHostBase ChannelHost { get; }

    public override string ToString() => GetType().Name;
}

/// <summary>
/// An event about one channel of the host.
/// </summary>
public abstract class ChannelHostChannelEvent : ChannelHostStateEvent
{
    protected ChannelHostChannelEvent(ChannelHostBase channelHost, ChannelEndPoint channelEndPoint) : base(channelHost)
    {
        ChannelEndPoint = channelEndPoint;
    }

    public ChannelEndPoint ChannelEndPoint { get; }

    public override string ToString() => $"{GetType().Name} {ChannelEndPoint}";
}

/// <summary>
/// A channel is connected and ready for calls.
/// </summary>
public sealed class ChannelHostAttachChannel : ChannelHostChannelEvent
{
    public ChannelHostAttachChannel(ChannelHostBase channelHost, ChannelEndPoint channelEndPoint) : base(channelHost, channelEndPoint)
    {
    }
}

/// <summary>
/// A channel is closed.
/// </summary>
public sealed class ChannelHostDetachChannel : ChannelHostChannelEvent
{
    public ChannelHostDetachChannel(ChannelHostBase channelHost, ChannelEndPoint channelEndPoint) : base(channelHost, channelEndPoint)
    {
    }
}

/// <summary>
/// A channel failed (lost connection, refused handshake); a detach follows for a channel that was attached.
/// </summary>
public sealed class ChannelHostChannelError : ChannelHostChannelEvent
{
    public ChannelHostChannelError(ChannelHostBase channelHost, ChannelEndPoint channelEndPoint, Exception error) : base(channelHost, channelEndPoint)
    {
        Error = error;
    }

    public Exception Error { get; }

    public override string ToString() => $"{base.ToString()}: {Error?.Message}";
}

/// <summary>
/// The host itself failed: its listener broke, or a connector gave up reconnecting.
/// </summary>
public sealed class ChannelHostError : ChannelHostStateEvent
{
    public ChannelHostError(ChannelHostBase channelHost, Exception error) : base(channelHost)
    {
        Error = error;
    }

    public Exception Error { get; }

    public override string ToString() => $"{GetType().Name}: {Error?.Message}";
}
