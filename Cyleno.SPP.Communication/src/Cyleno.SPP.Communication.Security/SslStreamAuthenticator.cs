using System.IO;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.SPP.Communication.Security;

/// <summary>
/// Wraps a channel stream in TLS; the SslStream owns the inner stream and is disposed if authentication fails.
/// </summary>
public static class SslStreamAuthenticator
{
    public static SslStream AuthenticateAsClient(
        Stream inner,
        string targetHost,
        X509CertificateCollection certificates,
        LocalCertificateSelectionCallback selectionCallback,
        RemoteCertificateValidationCallback validationCallback,
        SslProtocols protocols,
        bool checkCertificateRevocation)
    {
        // The inner stream is not left open: disposing the SslStream also closes the underlying
        // connection.
        var ssl = new SslStream(inner, false, validationCallback, selectionCallback);
        try
        {
            // Synchronous handshake, which blocks the caller until it completes or fails.
            ssl.AuthenticateAsClient(targetHost, certificates, protocols, checkCertificateRevocation);
            return ssl;
        }
        catch
        {
            // Any handshake failure disposes the SslStream, and with it the inner stream, then
            // rethrows unchanged. The caller must not use the inner stream afterwards.
            ssl.Dispose();
            throw;
        }
    }

    public static SslStream AuthenticateAsServer(
        Stream inner,
        X509Certificate certificate,
        bool clientCertificateRequired,
        RemoteCertificateValidationCallback validationCallback,
        SslProtocols protocols,
        bool checkCertificateRevocation)
    {
        // No selection callback is given, so the certificate passed in is always the one
        // presented.
        var ssl = new SslStream(inner, false, validationCallback);
        try
        {
            ssl.AuthenticateAsServer(certificate, clientCertificateRequired, protocols, checkCertificateRevocation);
            return ssl;
        }
        catch
        {
            ssl.Dispose();
            throw;
        }
    }
}
