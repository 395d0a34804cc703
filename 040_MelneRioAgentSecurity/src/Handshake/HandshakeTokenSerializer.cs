using System;
using MelneRio.Agent.Security.Models;
using MelneRio.Agent.Security.Utils;

namespace MelneRio.Agent.Security.Handshake;

/// <summary>
/// Binary form of a handshake token: a format version byte, then the JWT, host name, port and server
/// certificate thumbprint in SimpleBinarySerializer encoding, all gzip-compressed (the gzip checksum rejects
/// damaged or altered data).
/// </summary>
internal class HandshakeTokenSerializer
{
    /// <summary>
    /// Bump this whenever fields are added, removed or reordered; Decode rejects any other version
    /// before it reads a field.
    /// </summary>
    private const byte FormatVersion = 1;

    public byte[] Encode(HandshakeToken token)
    {
        var data = new System.Collections.Generic.List<byte>();
        // Fields are written in the order Decode reads them, and the version goes first so an
        // unknown layout is rejected before any other field is read.
        data.AddRange(SimpleBinarySerializer.Encode(FormatVersion));
        data.AddRange(SimpleBinarySerializer.Encode(token.JwtToken));
        data.AddRange(SimpleBinarySerializer.Encode(token.ConnectionSettings.HostName));
        data.AddRange(SimpleBinarySerializer.Encode(token.ConnectionSettings.Port));
        data.AddRange(SimpleBinarySerializer.Encode(token.ServerCertificateThumbprint));
        return GzipCompressor.Compress(data.ToArray());
    }

    public HandshakeToken Decode(byte[] encoded)
    {
        var data = GzipCompressor.Decompress(encoded);
        var offset = SimpleBinarySerializer.Decode(data, 0, out byte version);
        if (version != FormatVersion)
        {
            throw new FormatException($"Unsupported token format version {version}");
        }

        offset += SimpleBinarySerializer.Decode(data, offset, out string jwtToken);
        offset += SimpleBinarySerializer.Decode(data, offset, out string hostName);
        offset += SimpleBinarySerializer.Decode(data, offset, out int port);
        offset += SimpleBinarySerializer.Decode(data, offset, out string thumbprint);
        // Leftover bytes after the thumbprint, or an empty JWT, make the token malformed; host
        // name, port and thumbprint get no further check here.
        if (offset != data.Length || string.IsNullOrEmpty(jwtToken))
        {
            throw new FormatException("The token data is malformed");
        }

        return new HandshakeToken(jwtToken, new AgentHostInfo(hostName, port), thumbprint);
    }
}
