using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Reporter.CachingService.CertificateManagement;

/// <summary>
/// Reads the certificate that an HTTPS endpoint presents in its TLS handshake. The certificate is
/// only read here, not validated: the caller decides whether to trust it (its thumbprint is stored).
/// </summary>
public static class HttpsConnectionCertificateGetter
{
    public static async Task<X509Certificate2> GetCertificateAsync(string address, CancellationToken cancellationToken)
    {
        var uri = new Uri(address);
        using var tcpClient = new TcpClient();
        await tcpClient.ConnectAsync(uri.Host, uri.Port, cancellationToken);

        X509Certificate2? presented = null;
        await using var sslStream = new SslStream(tcpClient.GetStream(), false, (_, certificate, _, _) =>
        {
            presented = certificate is null ? null : new X509Certificate2(certificate);
            return true;
        });
        await sslStream.AuthenticateAsClientAsync(new SslClientAuthenticationOptions { TargetHost = uri.Host }, cancellationToken);

        return presented ?? throw new InvalidOperationException($"No certificate presented by {address}");
    }
}
