/*
 * Sends mail and tests connections for OAuth2 email servers through a mail library, and runs the
 * OAuth2 sign-in flow for them. The constructor builds a private dependency-injection container
 * holding the network security policy, the logger, a settings object and an HTTP client factory,
 * then resolves the mail and OAuth2 services from it. SendAsync registers a temporary copy of the
 * stored server under a unique id, sends through it and always deletes it again.
 * PrepareSignInAsync returns a URL and a request id, and SaveSignInAsync completes the sign-in
 * with that id and writes the resulting tokens onto the stored server row.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Serilog;
using Cyleno.MailService;
using Cyleno.MailService.MailApi;
using Cyleno.MailService.Persistence;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Email.Exceptions;
using Cyleno.Reporter.Email.Utilities;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Email;
using MelneRio.NetSec;
using Cyleno.StructuredLogging;
using ILogger = Serilog.ILogger;
using One = MelneRio;

namespace Cyleno.Reporter.Email.MailServiceUtilities;

internal class MailServiceAdapter : IDisposable, IAsyncDisposable
{
    /// <summary>
    /// Owns every singleton built below, including the resolved mail services, so disposing the
    /// adapter disposes them through this provider.
    /// </summary>
    private readonly ServiceProvider _serviceProvider;
    private readonly IMailService _mailService;
    private readonly IOAuth2Service _oAuth2Service;

    public ILogger Log { get; }

    public MailServiceAdapter(ILogger log, INetSecPolicy netSecPolicy)
    {
        Log = log.ForSourceContext(GetType().Name);

        var serviceCollection = new ServiceCollection();
        serviceCollection.AddSingleton<INetSecPolicy>(netSecPolicy);
        serviceCollection.AddSingleton(Log);
        // The mail library gets its logger factory and its HTTP clients from the two types
        // registered here, so its traffic follows the network security policy and its logs go
        // through the adapter's logging.
        serviceCollection.AddSingleton<ILoggerFactory, MailServiceLoggingProvider>();
        serviceCollection.AddSingleton<IHttpClientFactory, HttpClientFactory>();
        // One MailServiceSettings instance serves both as the persistence service and as the
        // options, so state written through one interface is what the other reads.
        serviceCollection.AddSingleton<MailServiceSettings>();
        serviceCollection.AddSingleton<ISettingsPersistenceService>(x => x.GetRequiredService<MailServiceSettings>());
        serviceCollection.AddSingleton<IOptions<MailServiceOptions>>(x => x.GetRequiredService<MailServiceSettings>());

        serviceCollection.AddMailService();

        _serviceProvider = serviceCollection.BuildServiceProvider();

        // GetService returns null when nothing is registered, so a missing registration fails here
        // at construction instead of as a null reference on first use.
        _mailService = _serviceProvider.GetService<IMailService>() ?? throw new InvalidOperationException();
        _oAuth2Service = _serviceProvider.GetService<IOAuth2Service>() ?? throw new InvalidOperationException();
    }

    public async Task SendAsync(EmailMessage emailMessage, DbEmailSettingsServer emailServer, CancellationToken cancel = default)
    {
        if (emailMessage == null)
        {
            throw new ArgumentNullException("emailMessage");
        }

        if (emailServer == null)
        {
            throw new ArgumentNullException("emailServer");
        }

        // Only the two OAuth2 kinds are accepted, so password servers are rejected here even
        // though the converter can build password credentials.
        if (emailServer.ServerType is not (One.Enums.EmailServerKind.OAuth2Google or One.Enums.EmailServerKind.OAuth2Azure))
        {
            throw new ArgumentException("ServerType");
        }

        using (Log.Operation())
        {
            // A fresh GUID suffix, such as "srv1-" followed by a new GUID, keeps concurrent sends
            // for the same stored server from sharing one library registration.
            var tmpServerId = $"{emailServer.Id}-{Guid.NewGuid()}";

            try
            {
                var server = emailServer.ToMailLibModel(tmpServerId);
                await _mailService.CreateMailServerAsync(server, cancel);

                // SendFrom becomes the From header and is parsed by ToMailboxAddress, so a value
                // separated by ';' or ',' gives several senders.
                var message = emailMessage.ToMailServiceLibModel(emailServer.SendFrom);
                await _mailService.SendMessageAsync(server.Id, message, cancel);
            }
            catch (Exception e)
            {
                Log.Warn(e, "Failed to send email");

                // Caller-facing UI exceptions and cancellations pass through unchanged, mail API
                // errors are wrapped as EmailFailedToSendException, and anything else is rethrown
                // as is.
                if (e.IsUiException() || e is TaskCanceledException)
                {
                    throw;
                }

                if (e is MailApiException mailEx)
                {
                    throw new EmailFailedToSendException(mailEx.Message, inner: e);
                }

                throw;
            }
            finally
            {
                // Cleanup uses CancellationToken.None so the temporary server is still removed
                // after the caller cancels, and its faults are only logged so they cannot replace
                // the exception being thrown.
                await _mailService
                    .DeleteMailServerAsync(tmpServerId, CancellationToken.None)
                    .LogFault(Log)
                    .IgnoreFault();
            }
        }
    }

    public async Task TestConnectionAsync(DbEmailSettingsServer emailServer, CancellationToken cancel = default)
    {
        if (emailServer == null)
        {
            throw new ArgumentNullException("emailServer");
        }

        if (emailServer.ServerType is not (One.Enums.EmailServerKind.OAuth2Google or One.Enums.EmailServerKind.OAuth2Azure))
        {
            throw new ArgumentException("ServerType");
        }

        using (Log.Operation())
        {
            var tmpServerId = $"{emailServer.Id}-{Guid.NewGuid()}";
            // The conversion runs outside the try, so its exceptions reach the caller unwrapped;
            // testing never registers the server, so no cleanup is needed.
            var server = emailServer.ToMailLibModel(tmpServerId);

            try
            {
                await _mailService.TestMailServerSettingsAsync(server, cancel);
            }
            catch (Exception e)
            {
                Log.Warn(e, "Email server connection error");

                if (e.IsUiException() || e is TaskCanceledException)
                {
                    throw;
                }

                if (e is MailApiException mailEx)
                {
                    // A mail API error with HResult 6 is reported as an authentication failure;
                    // every other mail API error becomes an invalid-configuration error.
                    if (mailEx.HResult == 6)
                    {
                        throw new EmailServerAuthenticationException(null, e);
                    }

                    throw new EmailInvalidConfigurationException($"{e.Message}", e);
                }

                throw;
            }
        }
    }

    /// <summary>
    /// An empty redirect URL falls back to the default one, and the returned RequestId must later
    /// be passed to SaveSignInAsync as stateRequestId.
    /// </summary>
    public async Task<(string Url, string RequestId)> PrepareSignInAsync(DbEmailSettingsServer emailServer, string redirectionUrl, CancellationToken cancel = default)
    {
        using (Log.Operation())
        {
            var request = new PrepareSignInRequest(
                clientSettings: emailServer.ToMailLibOAuth2ClientSettings(),
                state: null,
                redirectUri: redirectionUrl.EmptyToNull() ?? EmailConstants.OauthDefaultRedirectUrl,
                prompt: PrepareSignInRequestPrompt.Consent);

            var response = await _oAuth2Service.PrepareSignInAsync(request, cancel);

            return (response.Location, response.RequestId);
        }
    }

    /// <summary>
    /// The OAuth2 exchange runs first, so an unknown serverId is only detected after the code has
    /// been redeemed; any failure throws, so the returned Success is true whenever it returns.
    /// </summary>
    public async Task<(bool Success, string UserName)> SaveSignInAsync(string serverId, string stateRequestId, string? code, string? error, string? errorDescription, CancellationToken cancel = default)
    {
        using (Log.Operation())
        {
            var result = await _oAuth2Service.CompleteSignInAsync(
                error: error,
                errorDescription: errorDescription,
                code: code,
                stateRequestId: stateRequestId,
                cancel: cancel);

            await using var context = new ReporterDbContext(DbPriority.Low);

            // Ids are matched case-insensitively by lowering both sides.
            DbEmailSettingsServer server = await context.EmailSettingsServers.FirstOrDefaultAsync(x => x.Id.ToLower() == serverId.ToLower(), cancel)
                ?? throw new EmailServerNotFoundException(serverId);

            server.Authenticated = true;
            // Each new sign-in marks the server authenticated but clears Verified.
            server.Verified = false;
            server.OAuth2AccessToken = result.Credential.AccessToken;
            server.OAuth2AccessTokenExpiration = result.Credential.AccessTokenExpiration;
            server.OAuth2RefreshToken = result.Credential.RefreshToken;
            // The signed-in user id replaces SendFrom; when the credential has no user id, the
            // previous SendFrom is kept.
            server.SendFrom = result.Credential.UserId.EmptyToNull() ?? server.SendFrom;

            context.EmailSettingsServers.Update(server);
            await context.SaveChangesAsync(cancel);

            return (true, result.Credential.UserId);
        }
    }

    public void Dispose()
    {
        _serviceProvider.Dispose();
    }

    public ValueTask DisposeAsync()
    {
        return _serviceProvider.DisposeAsync();
    }

    private class HttpClientFactory : IHttpClientFactory
    {
        private readonly INetSecPolicy _netSecPolicy;

        public ILogger Log { get; }

        public HttpClientFactory(ILogger log, INetSecPolicy netSecPolicy)
        {
            Log = log.ForSourceContext(GetType().Name);
            _netSecPolicy = netSecPolicy;
        }

        /// <summary>
        /// The name is only logged: every client gets the policy's SSL protocols, the certificate
        /// callback below and the fixed connection timeout.
        /// </summary>
        public HttpClient CreateClient(string name)
        {
            Log.Verbose("Create HttpClient " + name);
            var httpClient = new HttpClient(
                new HttpClientHandler
                {
                    SslProtocols = _netSecPolicy.SslProtocols,
                    CheckCertificateRevocationList = false,
                    ServerCertificateCustomValidationCallback = RemoteCertificateValidationCallback
                })
            {
                Timeout = EmailConstants.ConnectionTimeout,
            };

            return httpClient;
        }

        /// <summary>
        /// Delegates the decision to the policy's validator; a rejection throws instead of
        /// returning false, so the failure carries the certificate and the request's host and port.
        /// </summary>
        private bool RemoteCertificateValidationCallback(
            object sender,
            X509Certificate certificate,
            X509Chain? chain,
            SslPolicyErrors sslPolicyErrors)
        {
            var certHash = certificate.GetCertHashString();

            using (Log.Operation($"{sender} cert:\"{certificate.Subject} ({certHash})\""))
            {
                var requestUri = new UriBuilder(((HttpRequestMessage)sender).RequestUri);

                if (!_netSecPolicy.ServerCertificateValidator(sender, certificate, chain, sslPolicyErrors))
                {
                    // Uses the certificate's friendly name when it has a non-empty one, otherwise
                    // its subject.
                    var certName = (certificate as X509Certificate2)?.FriendlyName?.EmptyToNull() ?? certificate.Subject;
                    throw new EmailUntrustedCertException(certName, certificate.ToSslCert(requestUri.Host, requestUri.Port));
                }

                return true;
            }
        }
    }
}
