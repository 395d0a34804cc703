/*
 * Wraps each accepted stream in an SslStream, authenticates as the server with the given
 * certificate, and returns a StreamChannel over the encrypted stream. Remote certificates are
 * checked by a callback that asks the provider for a validator keyed by this server's certificate
 * thumbprint and the client's resolved host name. The protocols and the revocation setting come
 * from the base class.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Host.Network;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Utils;
using Cyleno.SPP.Communication;
using Cyleno.SPP.Communication.Logging;

namespace MelneRio.Agent.Host.Network;

/// <summary>
/// Server channel factory that validates remote certificates through the
/// server certificate validation callback provider.
/// </summary>
internal class TordeToSecureServerChannelFactory : SecureChannelFactoryBase
{
    private readonly X509Certificate2 _certificate;
    private readonly IServerCertificateValidationCallbackProvider _callbackProvider;

    public TordeToSecureServerChannelFactory(
        X509Certificate2 certificate,
        IServerCertificateValidationCallbackProvider callbackProvider)
    {
        _certificate = certificate;
        _callbackProvider = callbackProvider;
    }

    /// <summary>
    /// The host server sets this to true; it is passed to AuthenticateAsServer, which then requires
    /// the client to present a certificate.
    /// </summary>
    public bool ClientCertificateRequired { get; set; }

    public override IChannel CreateChannel(
        Stream stream,
        string remoteHostname,
        string localEndpoint,
        string remoteEndpoint,
        int localProtocolVersion,
        int remoteProtocolVersion,
        LoggerBase log)
    {
        // Passing null makes CreateEncryptedStream install its default local certificate
        // selection.
        var encryptedStream = CreateEncryptedStream(
            stream, 
            null, 
            remoteHostname,
            remoteEndpoint);
        try
        {
            encryptedStream.AuthenticateAsServer(
                _certificate,
                ClientCertificateRequired,
                SslProtocols,
                CheckCertificateRevocation);
        }
        catch (Exception e)
        {
            // On a failed authentication the SslStream is disposed before the rethrow. Because
            // leaveInnerStreamOpen is false, this also closes the underlying stream.
            log.Error(e);
            encryptedStream?.Dispose();
            throw;
        }

        return new StreamChannel(
            encryptedStream, 
            localEndpoint,
            remoteEndpoint,
            log);
    }

    protected SslStream CreateEncryptedStream(
        Stream stream, 
        LocalCertificateSelectionCallback? localCertificateSelectionCallback,
        string remoteHostName,
        string remoteEndpoint)
    {
        // The default selection picks the first candidate certificate, or null when there are
        // none.
        localCertificateSelectionCallback ??= (_, _, certificates, _, _) => certificates?.Count > 0 ? certificates[0] : null;
        var encryptedStream = new SslStream(
            stream,
            false,
            GetRemoteCertificateValidationCallback(
                remoteHostName,
                remoteEndpoint),
            localCertificateSelectionCallback,
            EncryptionPolicy.RequireEncryption);
        return encryptedStream;
    }

    private RemoteCertificateValidationCallback GetRemoteCertificateValidationCallback(
        string remoteHostName,
        string remoteEndpoint)
    {
        // The host name is resolved once per channel, when the callback is built. The provider is
        // asked for a validator again on each validation call.
        var hostName = GetHostName(remoteHostName, remoteEndpoint);
        return (sender, certificate, chain, errors) =>
            _callbackProvider.Get(_certificate.Thumbprint, hostName)
                .CertificateValidationCallback(sender, certificate, chain, errors);
    }

    private string GetHostName(string remoteHostName, string remoteEndpoint)
    {
        try
        {
            return DnsNameResolver.ResolveHostName(remoteHostName);
        }
        catch
        {
            var remoteHost = string.IsNullOrEmpty(remoteHostName) 
                ? remoteEndpoint 
                : remoteHostName;

            if (IPEndPoint.TryParse(remoteHost, out var ipEndPoint))
            {
                return ipEndPoint.Address.ToString();
            }

            return remoteHost;
        }
    }
}
