/*
 * Provides the shared token flow for identity service clients: GetTokenAsync connects one
 * IdentityClient on first use, then hands it to the subclass's RequestToken, which chooses how to
 * authenticate. The connection is created at most once per instance under a semaphore and reused
 * until Dispose. Server certificates are checked against a known thumbprint when one is given;
 * otherwise normal TLS validation applies, or a loopback address is accepted.
 */
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using Cyleno.Backup.Identity.Client;
using Cyleno.Backup.Identity.Common;
using MelneRio.Agent.Security.IdentityService.Interfaces;
using MelneRio.Agent.Security.IdentityService.Models;

namespace MelneRio.Agent.Security.IdentityService.Implementations;

internal abstract class IdentityServiceClientBase : IIdentityServiceClient, IDisposable
{
    private readonly ILogger _logger;
    private readonly string _clientServiceId;
    private readonly string _identityServiceAddress;
    private readonly string _identityServiceCertificateThumbprint;
    /// <summary>
    /// Set once by GetOrCreateClientAsync; null until the first token request.
    /// </summary>
    private IdentityClient _client;
    /// <summary>
    /// Count of one, so only one caller at a time can create the client.
    /// </summary>
    private readonly SemaphoreSlim _semaphore = new(1);

    internal IdentityServiceClientBase(string identityServiceAddress, string identityServiceCertificateThumbprint, string clientServiceId, ILogger logger)
    {
        _logger = logger;
        _clientServiceId = clientServiceId;
        _identityServiceAddress = identityServiceAddress;
        _identityServiceCertificateThumbprint = identityServiceCertificateThumbprint;
    }
    public async Task<IdentityServiceToken> GetTokenAsync(CancellationToken cancellationToken)
    {
        var client = await GetOrCreateClientAsync(cancellationToken);
        return await RequestToken(client, cancellationToken);
    }

    protected abstract Task<IdentityServiceToken> RequestToken(IdentityClient client, CancellationToken cancellationToken);

    private async Task<IdentityClient> GetOrCreateClientAsync(CancellationToken cancellationToken)
    {
        // The fast path skips the wait once connected; the second check inside the lock stops a
        // caller queued behind the creator from connecting again.
        if (_client == null)
        {
            // If cancelled here it throws before the try, so the finally release does not run.
            await _semaphore.WaitAsync(cancellationToken);
            try
            {
                if(_client == null)
                {
                    _client = await CreateClientAsync(cancellationToken);
                }
            }
            finally
            {
                _semaphore.Release();
            }
        }

        return _client;
    }

    private async Task<IdentityClient> CreateClientAsync(CancellationToken cancellationToken)
    {
        var credentials = new ClientCredentials(new ClientId(_clientServiceId));
        
        return await IdentityClient.ConnectAsync(_identityServiceAddress, credentials,
                handler =>
                { 
                    handler.SslOptions = new SslClientAuthenticationOptions()
                    {
                        RemoteCertificateValidationCallback = (_, c, _, sslPolicyErrors) =>
                        {
                            var incomingCertificate = c as X509Certificate2 ?? new X509Certificate2(c);
                            
                            _logger.LogInformation($"Validating Identity Service certificate. " +
                                                   $"Known certificate thumbprint:{_identityServiceCertificateThumbprint}, incoming: {incomingCertificate.Thumbprint}");
                            if (string.IsNullOrEmpty(_identityServiceCertificateThumbprint))
                            {
                                return sslPolicyErrors == SslPolicyErrors.None || IsLoopbackAddress(_identityServiceAddress);
                            }

                            // With a known thumbprint, only an exact string match passes, whatever
                            // the policy errors.
                            return incomingCertificate.Thumbprint == _identityServiceCertificateThumbprint;
                        }
                };
            }, cancellationToken);
    }

    private static bool IsLoopbackAddress(string address)
    {
        // Relative or unparsable addresses count as not loopback.
        return Uri.TryCreate(address, UriKind.Absolute, out var uri) && uri.IsLoopback;
    }

    public void Dispose()
    {
        _semaphore.Dispose();
        _client?.Dispose();
    }
}
