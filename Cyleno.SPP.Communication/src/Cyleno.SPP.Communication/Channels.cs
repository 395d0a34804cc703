using System;
using System.IO;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using Cyleno.SPP.Communication.Logging;
using Cyleno.SPP.Communication.Security;

namespace Cyleno.SPP.Communication;

/// <summary>
/// A connected byte stream between two sides, made by a channel factory from the socket's stream.
/// </summary>
public interface IChannel : IDisposable
{
    Stream Stream { get; }

    string LocalEndpoint { get; }

    string RemoteEndpoint { get; }
}

/// <summary>
/// A channel over a given stream (plain, or already wrapped in TLS by a factory).
/// </summary>
public class StreamChannel : IChannel
{
    private readonly LoggerBase _log;

    public StreamChannel(Stream stream, string localEndpoint, string remoteEndpoint, LoggerBase log)
    {
        Stream = stream;
        LocalEndpoint = localEndpoint;
        RemoteEndpoint = remoteEndpoint;
        _log = log;
    }

    public Stream Stream { get; }

    public string LocalEndpoint { get; }

    public string RemoteEndpoint { get; }

    public void Dispose()
    {
        try
        {
            Stream.Dispose();
        }
        catch (Exception e)
        {
            _log?.Trace($"Channel {RemoteEndpoint} close error: {e.Message}");
        }
    }
}

/// <summary>
/// Makes the channel of a new connection, wrapping the socket's stream in TLS. It runs after both sides have
/// exchanged their protocol versions.
/// </summary>
public abstract class SecureChannelFactoryBase
{
    /// <summary>
    /// None lets the operating system choose.
    /// </summary>
    public SslProtocols SslProtocols { get; set; } = SslProtocols.None;

    public bool CheckCertificateRevocation { get; set; }

    public abstract IChannel CreateChannel(
        Stream stream,
        string remoteHostname,
        string localEndpoint,
        string remoteEndpoint,
        int localProtocolVersion,
        int remoteProtocolVersion,
        LoggerBase log);
}

/// <summary>
/// Connector side TLS: authenticates the server against remoteHostname and offers the local certificates.
/// </summary>
public class SecureClientChannelFactory : SecureChannelFactoryBase
{
    public X509CertificateCollection LocalCertificates { get; set; }

    public LocalCertificateSelectionCallback LocalCertificateSelectionCallback { get; set; }

    public RemoteCertificateValidationCallback RemoteCertificateValidationCallback { get; set; }

    public override IChannel CreateChannel(
        Stream stream,
        string remoteHostname,
        string localEndpoint,
        string remoteEndpoint,
        int localProtocolVersion,
        int remoteProtocolVersion,
        LoggerBase log)
    {
        var ssl = SslStreamAuthenticator.AuthenticateAsClient(
            stream,
            remoteHostname,
            LocalCertificates,
            LocalCertificateSelectionCallback,
            RemoteCertificateValidationCallback,
            SslProtocols,
            CheckCertificateRevocation);
        return new StreamChannel(ssl, localEndpoint, remoteEndpoint, log);
    }
}
