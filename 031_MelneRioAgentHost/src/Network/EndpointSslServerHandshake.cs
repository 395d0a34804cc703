/*
 * Extends the hybrid SSL server handshake so the handshake step runs a caller-supplied callback,
 * wrapped in a logged operation that notes whether the channel is secure.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Host.Network;

public sealed class EndpointSslServerHandshake : HybridSslServerHandshake
{
    public EndpointSslServerHandshake(X509Certificate2 certificate, ILogger logger) : base(certificate)
    {
        _logger = logger;
    }

    public Action<Stream, ChannelEndPoint>? OnPerformHandshake { get; set; }

    protected override void PerformHandshake(Stream stream, ChannelEndPoint endpoint)
    {
        using var op = _logger.Operation($"{nameof(PerformHandshake)}, IsSecureChannel={endpoint.IsSecureChannel}");
        try
        {
            // With no callback set the handshake does nothing; a thrown error is logged on the
            // operation and rethrown to the caller.
            OnPerformHandshake?.Invoke(stream, endpoint);
        }
        catch (Exception e)
        {
            op.SetErrorResult(e);
            throw;
        }
    }

    private readonly ILogger _logger;
}
