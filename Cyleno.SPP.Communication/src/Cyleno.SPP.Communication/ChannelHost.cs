using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Communication.NamedPier;
using Cyleno.SPP.Communication.Session;

namespace Cyleno.SPP.Communication;

/// <summary>
/// Listens on a TCP port, accepts connectors, serves them the published contracts, and calls theirs through
/// their endpoints or by pier name.
/// </summary>
public class ChannelHost : ChannelHostBase
{
    private readonly int _port;
    private readonly HostConfiguration _config;
    private readonly ConcurrentDictionary<Guid, ChannelSession> _sessions = new();
    private readonly List<Socket> _listeners = new();
    private CancellationTokenSource _stopping;
    private bool _running;

    public ChannelHost(int port, HostConfiguration config) : base(config.PierName)
    {
        _port = port;
        _config = config;
    }

    public override bool IsRunning => Volatile.Read(ref _running);

    internal override IPierSearchRouter PierSearchRouter => _config.PierSearchRouter;

    internal override IEnumerable<ChannelSession> Sessions => _sessions.Values;

    public override Task StartAsync(CancellationToken cancel)
    {
        cancel.ThrowIfCancellationRequested();
        CancellationToken stopping;
        lock (_listeners)
        {
            if (_running)
                return Task.CompletedTask;

            // Without a configured strategy, IPv6 and IPv4 are used where available.
            var endPoints = (_config.IPListeningStrategy ?? new IpV6AndV4IfAvailableStrategy()).GetEndPoints(_port);
            for (var i = 0; i < endPoints.Count; i++)
            {
                var socket = new Socket(endPoints[i].AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                try
                {
                    // In dual mode an IPv6-any socket also accepts IPv4 clients.
                    if (endPoints[i].Address.Equals(IPAddress.IPv6Any))
                        socket.DualMode = true;
                    socket.Bind(endPoints[i]);
                    socket.Listen();
                    _listeners.Add(socket);
                }
                catch (Exception e)
                {
                    socket.Dispose();
                    // Only a failure on the first endpoint aborts the start; later ones are logged
                    // and skipped.
                    if (i > 0)
                    {
                        Log.Warning($"Not listening on {endPoints[i]}: {e.Message}");
                        continue;
                    }

                    throw new SPPException($"Failed to listen on {endPoints[i]}. {e.Message}", e);
                }
            }

            // Each start gets a fresh token, so the accept loops of an earlier run stay stopped.
            _stopping = new CancellationTokenSource();
            stopping = _stopping.Token;
            _running = true;
        }

        JoinNode();
        foreach (var listener in _listeners)
            _ = Task.Run(() => AcceptLoopAsync(listener, stopping));
        return Task.CompletedTask;
    }

    /// <summary>
    /// Stops listening and closes every connection.
    /// </summary>
    public override void Stop()
    {
        lock (_listeners)
        {
            if (!_running)
                return;
            _running = false;
            // Cancelling before the listeners are disposed makes the accept loops treat the
            // resulting errors as a stop, not report them.
            _stopping.Cancel();
            foreach (var listener in _listeners)
                listener.Dispose();
            _listeners.Clear();
        }

        LeaveNode();
        CloseLoopback();
        foreach (var session in _sessions.Values)
            session.Close(null);
    }

    internal override void OnSessionClosed(ChannelSession session, Exception error)
    {
        // TryRemove ensures detach is reported at most once per session. A session never
        // registered produces no notifications.
        if (!_sessions.TryRemove(session.EndPoint.ChannelId, out _))
            return;
        if (error != null)
            Notify(new ChannelHostChannelError(this, session.EndPoint, error));
        Notify(new ChannelHostDetachChannel(this, session.EndPoint));
    }

    private async Task AcceptLoopAsync(Socket listener, CancellationToken stopping)
    {
        while (!stopping.IsCancellationRequested)
        {
            Socket socket;
            try
            {
                socket = await listener.AcceptAsync(stopping).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Errors after Stop end the loop without a report.
                if (!stopping.IsCancellationRequested)
                    Notify(new ChannelHostError(this, e));
                return;
            }

            // Setup runs per connection on the pool, so a slow client does not hold up accepting.
            _ = Task.Run(() => Accept(socket));
        }
    }

    private void Accept(Socket socket)
    {
        ChannelSession session;
        try
        {
            socket.NoDelay = true;
            // A remote endpoint that is not an IPEndPoint passes null as the address.
            session = SetUpConnection(socket, isConnector: false, (socket.RemoteEndPoint as IPEndPoint)?.Address.ToString(), null);
        }
        catch (Exception e)
        {
            socket.Dispose();
            Log.Warning($"Connection refused: {e.Message}");
            return;
        }

        // Registration shares the lock with Stop: either Stop finds the session and closes it, or
        // the session is never added.
        lock (_listeners)
        {
            if (_running)
                _sessions[session.EndPoint.ChannelId] = session;
        }

        // A session not added because the host stopped is closed without an attach notification.
        if (!_sessions.ContainsKey(session.EndPoint.ChannelId))
        {
            session.Close(null);
            return;
        }

        session.Start();
        Notify(new ChannelHostAttachChannel(this, session.EndPoint));
    }
}
