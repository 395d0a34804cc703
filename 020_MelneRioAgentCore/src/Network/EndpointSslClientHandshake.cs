/*
 * Lets both the handshake step and the server certificate check of the library's SSL client
 * handshake be supplied from outside as delegates. PerformHandshake logs the endpoint's
 * secure-channel flag and runs OnPerformHandshake. Certificate validation goes through a private
 * callback registered in the constructor.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using MelneRio.Logging.Extensions;
using Cyleno.SPP.Communication;
using Cyleno.SPP.Logging.StructuredLogging;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Core.Network;

/// <summary>
/// The wrapper over <see cref="HybridSslClientHandshake"/> which enables setting custom HandShake and CustomValidation
/// </summary>
public sealed class EndpointSslClientHandshake : HybridSslClientHandshake
{
    private readonly ILogger _logger;
    public Action<Stream, ChannelEndPoint> OnPerformHandshake { get; set; }
    public RemoteCertificateValidationCallback OnCertificateValidationCallback { get; set; }

    public EndpointSslClientHandshake(ILogger logger)
    {
        _logger = logger;
        // The callback is registered once here but reads the delegate property on each validation,
        // so the delegate can be set or replaced after construction.
        CertificateValidationCallback = CertValidationCallback;
    }

    protected override void PerformHandshake(Stream stream, ChannelEndPoint endpoint)
    {
        using var op = _logger.Operation($"{nameof(PerformHandshake)}, {nameof(endpoint.IsSecureChannel)}={endpoint.IsSecureChannel}");

        try
        {
            // The base PerformHandshake is not called, so with no delegate set this step does
            // nothing. A delegate exception is recorded on the log operation and rethrown.
            OnPerformHandshake?.Invoke(stream, endpoint);
        }
        catch (Exception ex)
        {
            op.SetErrorResult(ex);
            throw;
        }
    }

    private bool CertValidationCallback(object sender,
        X509Certificate certificate,
        X509Chain chain,
        SslPolicyErrors errors)
    {
        // By default a certificate passes only when there are no policy errors. A set
        // OnCertificateValidationCallback fully replaces that rule, so it decides even when errors
        // are present.
        var result = errors == SslPolicyErrors.None;
        if (OnCertificateValidationCallback != null)
        {
            result = OnCertificateValidationCallback(sender, certificate, chain, errors);
        }
        return result;
    }
}
