using System;
using System.Collections.Generic;
using System.IO;
using Cyleno.Communication.TypeProvider;
using Cyleno.SPP.Communication.Session;

namespace Cyleno.SPP.Communication;

/// <summary>
/// One connection as a host or connector sees it: the other side's address and tags, and proxies that call the
/// contracts the other side publishes.
/// </summary>
public sealed class ChannelEndPoint
{
    internal ChannelEndPoint(ChannelHostBase host, string remoteEndpoint, string remoteHostName)
    {
        Host = host;
        RemoteEndpoint = remoteEndpoint;
        RemoteHostName = remoteHostName;
    }

    public Guid ChannelId { get; } = Guid.NewGuid();

    /// <summary>
    /// The tags the connector sent in its Hello (empty on the connector's own side).
    /// </summary>
    public IReadOnlyDictionary<string, string> Tags { get; internal set; } = new Dictionary<string, string>();

    public string RemoteEndpoint { get; }

    public bool IsSecureChannel { get; internal set; }

    public bool Connected => Session is { IsClosed: false };

    /// <summary>
    /// Sees every call that comes in on this connection.
    /// </summary>
    public IIncomingCallInterceptor IncomingCallInterceptor { get; set; }

    /// <summary>
    /// Raised once when this connection closes (the agent host's guest connections listen to it).
    /// </summary>
    public event Action<ChannelEndPoint> OnDisconnect;

    internal void RaiseDisconnect() => OnDisconnect?.Invoke(this);

    internal ChannelHostBase Host { get; }

    internal string RemoteHostName { get; }

    /// <summary>
    /// The pier name of the other side.
    /// </summary>
    internal string PierName { get; set; }

    internal ChannelSession Session { get; set; }

    /// <summary>
    /// The TLS stream a handshake upgraded the channel to, so a refusal after the upgrade can still be sent.
    /// </summary>
    internal Stream UpgradedStream { get; set; }

    /// <summary>
    /// A proxy calling TContract on the other side of this connection.
    /// </summary>
    public TContract GetProxyFor<TContract>() where TContract : class => RemoteProxy.Create<TContract>(Host, this, null);

    /// <summary>
    /// A proxy calling TContract on the pier pierName, reached through the other side of this connection.
    /// </summary>
    public TContract GetProxyFor<TContract>(string pierName) where TContract : class => RemoteProxy.Create<TContract>(Host, this, pierName);

    public override string ToString() => $"{RemoteEndpoint} pier \"{PierName}\"";
}
