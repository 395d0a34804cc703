using System.IO;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using Cyleno.SPP.Communication.Security;

namespace Cyleno.SPP.Communication;

/// <summary>
/// Runs on each new connection after the connector's Hello (so the endpoint's tags are known) and before the
/// host's answer; returns the stream the connection goes on with. Throwing on the host side refuses the connector.
/// </summary>
public interface IHandshake
{
    Stream Handshake(Stream stream, ChannelEndPoint endPoint);
}

/// <summary>
/// Connector side: upgrades a plain channel to TLS (validating the host's certificate with
/// CertificateValidationCallback), then runs PerformHandshake. A channel already secure is left as it is.
/// </summary>
public class HybridSslClientHandshake : IHandshake
{
    public RemoteCertificateValidationCallback CertificateValidationCallback { get; set; }

    public Stream Handshake(Stream stream, ChannelEndPoint endPoint)
    {
        if (!endPoint.IsSecureChannel)
        {
            stream = endPoint.UpgradedStream = SslStreamAuthenticator.AuthenticateAsClient(
                stream, endPoint.RemoteHostName, null, null, CertificateValidationCallback, SslProtocols.None, false);
            endPoint.IsSecureChannel = true;
        }

        PerformHandshake(stream, endPoint);
        return stream;
    }

    /// <summary>
    /// Hook for checks of the connection; throwing fails the connect.
    /// </summary>
    protected virtual void PerformHandshake(Stream stream, ChannelEndPoint endpoint)
    {
    }
}

/// <summary>
/// Host side: upgrades a plain channel to TLS with the host certificate, then runs PerformHandshake, which may
/// refuse the connector by throwing. A channel already secure is left as it is.
/// </summary>
public class HybridSslServerHandshake : IHandshake
{
    private readonly X509Certificate2 _certificate;

    public HybridSslServerHandshake(X509Certificate2 certificate)
    {
        _certificate = certificate;
    }

    public Stream Handshake(Stream stream, ChannelEndPoint endPoint)
    {
        if (!endPoint.IsSecureChannel)
        {
            stream = endPoint.UpgradedStream = SslStreamAuthenticator.AuthenticateAsServer(stream, _certificate, false, null, SslProtocols.None, false);
            endPoint.IsSecureChannel = true;
        }

        PerformHandshake(stream, endPoint);
        return stream;
    }

    protected virtual void PerformHandshake(Stream stream, ChannelEndPoint endpoint)
    {
    }
}
