using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.SPP.Communication.Messages;
using Cyleno.SPP.Communication.Session;

namespace Cyleno.SPP.Communication;

/// <summary>
/// Connects to a host, publishes contracts to it, and calls the host's contracts (or those of piers reached
/// through it). A lost connection is opened again when the reconnect policy is enabled.
/// </summary>
public class ChannelConnector : ChannelHostBase
{
    private readonly string _host;
    private readonly int _port;
    private readonly ConnectorConfig _config;
    private readonly object _lock = new object();
    private ChannelSession _session;
    private CancellationTokenSource _stopping;
    private bool _running;

    public ChannelConnector(string host, int port, ConnectorConfig config) : base(config.PierName)
    {
        _host = host;
        _port = port;
        _config = config;
    }

    /// <summary>
    /// The current (or last) connection to the host.
    /// </summary>
    public ChannelEndPoint Endpoint => _session?.EndPoint;

    /// <summary>
    /// True from a successful start until Stop, or until the connection is lost for good (reconnect disabled or
    /// given up).
    /// </summary>
    public override bool IsRunning
    {
        get
        {
            lock (_lock)
            {
                return _running;
            }
        }
    }

    internal override IEnumerable<ChannelSession> Sessions
    {
        get
        {
            var session = _session;
            // The field is read once, so the check and the result refer to the same session.
            return session is { IsClosed: false } ? new[] { session } : Array.Empty<ChannelSession>();
        }
    }

    /// <summary>
    /// A proxy of TContract on the host itself.
    /// </summary>
    public TContract GetProxy<TContract>() where TContract : class => RemoteProxy.Create<TContract>(this, null, null);

    /// <summary>
    /// Connects, retrying by the ConnectionRetrySettings of the config (one attempt when they are null); a
    /// connection that cannot be made throws SPPException.
    /// </summary>
    public override async Task StartAsync(CancellationToken cancel)
    {
        CancellationTokenSource stopping;
        lock (_lock)
        {
            if (_running)
                return;
            // Any source left from an earlier run is disposed before it is replaced.
            _stopping?.Dispose();
            _stopping = stopping = new CancellationTokenSource();
        }

        // The link lets either the caller's token or Stop abort connecting.
        using var linked = CancellationTokenSource.CreateLinkedTokenSource(cancel, stopping.Token);
        var session = await ConnectWithRetryAsync(linked.Token).ConfigureAwait(false);
        // Attach gets only the stopping token, so the caller's token has no effect on later
        // reconnects.
        Attach(session, stopping.Token);
    }

    public override void Stop()
    {
        ChannelSession session;
        lock (_lock)
        {
            _running = false;
            // Cancelling here under the lock pairs with the check in Attach. A session made after
            // Stop is then closed instead of kept.
            _stopping?.Cancel();
            session = _session;
        }

        LeaveNode();
        CloseLoopback();
        session?.Close(null);
    }

    internal override ChannelSession ResolveOutgoing(string targetPier)
    {
        if (!string.IsNullOrEmpty(targetPier))
            return base.ResolveOutgoing(targetPier);
        var session = _session;
        return session is { IsClosed: false }
            ? session
            : throw new EndpointShutdownException($"Not connected to {_host}:{_port}");
    }

    internal override void OnSessionClosed(ChannelSession session, Exception error)
    {
        bool reconnect;
        CancellationToken stopping;
        lock (_lock)
        {
            // A session that was already replaced is closed late; it must not end the run or start
            // a reconnect.
            if (session != _session)
                return;
            reconnect = _running && _config.ReconnectPolicy.Enable;
            if (!reconnect)
                _running = false;
            // The token is captured under the lock, so a Stop ends a reconnect started from here.
            stopping = _stopping.Token;
        }

        if (error != null)
            Notify(new ChannelHostChannelError(this, session.EndPoint, error));
        Notify(new ChannelHostDetachChannel(this, session.EndPoint));

        if (reconnect)
            _ = Task.Run(() => ReconnectAsync(stopping));
        else
            LeaveNode();
    }

    private async Task ReconnectAsync(CancellationToken stopping)
    {
        try
        {
            var session = await ConnectWithRetryAsync(stopping).ConfigureAwait(false);
            Attach(session, stopping);
        }
        catch (Exception e) when (!stopping.IsCancellationRequested)
        {
            lock (_lock)
            {
                _running = false;
            }

            LeaveNode();
            Notify(new ChannelHostError(this, e));
        }
        catch
        {
            // Stopped while reconnecting.
        }
    }

    private void Attach(ChannelSession session, CancellationToken stopping)
    {
        lock (_lock)
        {
            // This check runs under the same lock in which Stop cancels, so either Stop sees this
            // session and closes it, or this sees the cancel.
            if (stopping.IsCancellationRequested)
            {
                session.Close(null);
                stopping.ThrowIfCancellationRequested();
            }

            _session = session;
            _running = true;
        }

        JoinNode();
        session.Start();
        Notify(new ChannelHostAttachChannel(this, session.EndPoint));
    }

    private async Task<ChannelSession> ConnectWithRetryAsync(CancellationToken cancel)
    {
        for (var attempt = 1; ; attempt++)
        {
            try
            {
                return await ConnectOnceAsync(cancel).ConfigureAwait(false);
            }
            catch (Exception e) when (!cancel.IsCancellationRequested)
            {
                var retry = _config.ConnectionRetrySettings;
                // The first try is attempt 1, so RetryCount 3 allows up to 4 attempts. A null
                // NeedRetryOnError always retries.
                if (retry == null || attempt > retry.RetryCount || !(retry.NeedRetryOnError?.Invoke(e, attempt) ?? true))
                    throw e as SPPException ?? new SPPException($"Failed to connect to {_host}:{_port}. {e.Message}", e);
                Log.Info($"Connection to {_host}:{_port} failed ({e.Message}), retry {attempt} in {retry.RetryDelay}");
                await Task.Delay(retry.RetryDelay, cancel).ConfigureAwait(false);
            }
        }
    }

    private async Task<ChannelSession> ConnectOnceAsync(CancellationToken cancel)
    {
        // No session owns the socket until SetUpConnection returns, so every failure, cancel
        // included, disposes it.
        var socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
        try
        {
            await socket.ConnectAsync(_host, _port, cancel).ConfigureAwait(false);
            socket.NoDelay = true;
            ApplyKeepAlive(socket, _config.KeepAlive);
            var hello = new HelloMessage
            {
                PierName = PierName,
                Tags = new Dictionary<string, string>(_config.Tags ?? new Dictionary<string, string>())
            };
            // The token only keeps the setup from starting; once it is running it is not
            // interrupted.
            return await Task.Run(() => SetUpConnection(socket, isConnector: true, _host, hello), cancel).ConfigureAwait(false);
        }
        catch
        {
            socket.Dispose();
            throw;
        }
    }
}
