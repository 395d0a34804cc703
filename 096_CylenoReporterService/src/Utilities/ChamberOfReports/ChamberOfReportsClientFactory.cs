using System;
using System.Linq;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Authentication;
using Cyleno.Reporter.CachingService.Client;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.Tasks.Jobs;
using Cyleno.Reporter.ReportEntities;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces.ChamberOfReports;
using Cyleno.Reporter.Shared.Interfaces.Rest;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;

namespace Cyleno.Reporter.Service.Utilities.ChamberOfReports
{
    /// <summary>
    /// The client of the caching service registered with this reporter: its address and certificate are the
    /// reporter's caching service settings (common setting ReporterCachingServiceSettings), the key that signs the
    /// reporter's sign-in tokens is that of its external application (the caching service kind, under the
    /// settings' application id). The service's HTTPS certificate is trusted when it is the one of the settings
    /// or the system trusts it. One client serves while the registration stays the same.
    /// </summary>
    public class ChamberOfReportsClientFactory : IChamberOfReportsClientFactory
    {
        private readonly SemaphoreSlim _lock = new(1, 1);
        private (string Key, IChamberOfReportsClient Client) _client;

        public async Task<IChamberOfReportsClient> GetOrCreateClientAsync(CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();
            var settings = await context.CommonSettings.JsonTryGet<ExtReporterCacheServiceSettings>(DatabaseSettingsKeys.ReporterCachingServiceSettings, cancellationToken);
            if (string.IsNullOrEmpty(settings?.RemoteHost))
                throw new ServiceUnavailableException("No caching service is registered");
            var privateKey = await context.ExtAppAuth.AsNoTracking()
                .Where(a => a.AppType == CrossAppTypeEnum.CachingService && a.CrossAppUid == settings.CrossAppUid && a.DeleteTime == null)
                .Select(a => a.JsonWebKey).FirstOrDefaultAsync(cancellationToken)
                ?? throw new ServiceUnavailableException("The caching service's registration has no key");
            var address = new Uri($"https://{settings.RemoteHost}:{settings.RemotePort}/");
            var key = $"{address}|{settings.CrossAppUid}|{settings.RemoteCertificateThumbprint}|{privateKey}";

            await _lock.WaitAsync(cancellationToken);
            try
            {
                if (_client.Key == key)
                    return _client.Client;
                var handler = new HttpClientHandler
                {
                    ServerCertificateCustomValidationCallback = (_, certificate, _, errors) => errors == SslPolicyErrors.None
                        || certificate != null && string.Equals(certificate.Thumbprint, settings.RemoteCertificateThumbprint, StringComparison.OrdinalIgnoreCase)
                };
                var http = new HttpClient(handler) { BaseAddress = address, Timeout = TimeSpan.FromMinutes(5) };
                _client = (key, new ChamberOfReportsClient(http, new RegistrationJwt(JwkSerializer.FromJson(privateKey), settings.CrossAppUid.ToString()),
                    ReportsEntityContext.EntityHash));
                return _client.Client;
            }
            finally
            {
                _lock.Release();
            }
        }

        /// <summary>The reporter's sign-in token for the caching service, signed with the registration's key.</summary>
        private sealed class RegistrationJwt(JsonWebKey key, string appId) : IRestJwtProvider
        {
            public Task<string> GetJwtToken(CancellationToken cancellationToken = default) => Task.FromResult(key.IssueReporterAuthorizationJwt(appId));
        }
    }
}
