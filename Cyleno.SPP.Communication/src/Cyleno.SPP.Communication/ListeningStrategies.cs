using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Cyleno.SPP.Communication;

/// <summary>
/// The addresses a host listens on; the first one must be bound, the others are bound where the machine allows.
/// </summary>
public interface IIPListeningStrategy
{
    IReadOnlyList<IPEndPoint> GetEndPoints(int port);
}

/// <summary>
/// Local connections only: 127.0.0.1, and ::1 where IPv6 is there.
/// </summary>
public class IPv6LoopbackV4Strategy : IIPListeningStrategy
{
    public IReadOnlyList<IPEndPoint> GetEndPoints(int port)
    {
        var endPoints = new List<IPEndPoint> { new IPEndPoint(IPAddress.Loopback, port) };
        if (Socket.OSSupportsIPv6)
            endPoints.Add(new IPEndPoint(IPAddress.IPv6Loopback, port));
        return endPoints;
    }
}

/// <summary>
/// All interfaces: IPv6 any address in dual mode (taking IPv4 too) where IPv6 is there, IPv4 any address otherwise.
/// </summary>
public class IpV6AndV4IfAvailableStrategy : IIPListeningStrategy
{
    public IReadOnlyList<IPEndPoint> GetEndPoints(int port)
    {
        return new[] { new IPEndPoint(Socket.OSSupportsIPv6 ? IPAddress.IPv6Any : IPAddress.Any, port) };
    }
}
