using System.Net.Sockets;

namespace Cyleno.Communication;

/// <summary>
/// Socket-level base of channel hosts and connectors.
/// </summary>
public abstract class CommunicationHostCore
{
    /// <summary>
    /// TCP keep-alive of a connection: the first probe after probeTimeSecond idle seconds, then every
    /// probeIntervalSecond seconds, the connection dropped after retryCount unanswered probes.
    /// </summary>
    public sealed class KeepAliveOption
    {
        public KeepAliveOption(bool enabled, int probeTimeSecond, int probeIntervalSecond, int retryCount)
        {
            Enabled = enabled;
            ProbeTimeSecond = probeTimeSecond;
            ProbeIntervalSecond = probeIntervalSecond;
            RetryCount = retryCount;
        }

        public bool Enabled { get; }

        public int ProbeTimeSecond { get; }

        public int ProbeIntervalSecond { get; }

        public int RetryCount { get; }
    }

    protected static void ApplyKeepAlive(Socket socket, KeepAliveOption option)
    {
        if (option is not { Enabled: true })
            return;

        socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
        socket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.TcpKeepAliveTime, option.ProbeTimeSecond);
        socket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.TcpKeepAliveInterval, option.ProbeIntervalSecond);
        socket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.TcpKeepAliveRetryCount, option.RetryCount);
    }
}
