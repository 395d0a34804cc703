using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Satellites.SatelliteServiceRunner;

/// <summary>
/// Handshake of a plain (not encrypted) channel: the stream is kept as it is and the connection is handed to
/// onPerformHandshake, which refuses the connector by throwing.
/// </summary>
public sealed class EndpointPlainHandshake : IHandshake
{
    private readonly Action<Stream, ChannelEndPoint> _onPerformHandshake;

    public EndpointPlainHandshake(Action<Stream, ChannelEndPoint> onPerformHandshake)
    {
        _onPerformHandshake = onPerformHandshake;
    }

    public Stream Handshake(Stream stream, ChannelEndPoint endPoint)
    {
        _onPerformHandshake(stream, endPoint);
        return stream;
    }
}
