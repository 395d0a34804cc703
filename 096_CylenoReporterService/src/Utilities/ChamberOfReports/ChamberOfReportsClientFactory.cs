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
    /// The client of the caching service registered with this reporter (its external application of the caching
    /// service kind: its address, and the key the reporter signs its sign-in tokens with). The service's HTTPS
    /// certificate is trusted when the system trusts it or when it is one of the trusted certificates of its
    /// host. One client serves while the registration stays the same.
    /// </summary>
    public class ChamberOfReportsClientFactory : IChamberOfReportsClientFactory
    {
        private const int DefaultPort = 15500;
        private readonly SemaphoreSlim _lock = new(1, 1);
        private (string Key, IChamberOfReportsClient Client) _client;

        public async Task<IChamberOfReportsClient> GetOrCreateClientAsync(CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();
            var registration = await context.ExtAppAuth.AsNoTracking()
                .Where(a => a.AppType == CrossAppTypeEnum.CachingService && a.DeleteTime == null)
                .OrderByDescending(a => a.CreateTime)
                .FirstOrDefaultAsync(cancellationToken)
                ?? throw new ServiceUnavailableException("No caching service is registered");
            var address = Address(registration.Hostname);
            var trusted = await context.TrustedSslCert.AsNoTracking().Where(c => c.Host == address.Host && c.Port == address.Port)
                .Select(c => c.Thumbprint).ToListAsync(cancellationToken);
            var key = $"{address}|{registration.CrossAppUid}|{registration.JsonWebKey}|{string.Join(",", trusted)}";

            await _lock.WaitAsync(cancellationToken);
            try
            {
                if (_client.Key == key)
                    return _client.Client;
                var handler = new HttpClientHandler
                {
                    ServerCertificateCustomValidationCallback = (_, certificate, _, errors) => errors == SslPolicyErrors.None
                        || certificate != null && trusted.Contains(certificate.Thumbprint, StringComparer.OrdinalIgnoreCase)
                };
                var http = new HttpClient(handler) { BaseAddress = address, Timeout = TimeSpan.FromMinutes(5) };
                _client = (key, new ChamberOfReportsClient(http, new RegistrationJwt(JwkSerializer.FromJson(registration.JsonWebKey),
                    registration.CrossAppUid?.ToString()), ReportsEntityContext.EntityHash));
                return _client.Client;
            }
            finally
            {
                _lock.Release();
            }
        }

        /// <summary>"host", "host:port" or a URL; HTTPS on the service's port by default.</summary>
        private static Uri Address(string hostname)
        {
            if (Uri.TryCreate(hostname, UriKind.Absolute, out var url) && url.Scheme is "https" or "http")
                return new Uri(url.GetLeftPart(UriPartial.Authority) + "/");
            var parts = (hostname ?? "").Split(':');
            return new Uri($"https://{parts[0]}:{(parts.Length > 1 ? parts[1] : DefaultPort.ToString())}/");
        }

        /// <summary>The reporter's sign-in token for the caching service, signed with the registration's key.</summary>
        private sealed class RegistrationJwt(JsonWebKey key, string appId) : IRestJwtProvider
        {
            public Task<string> GetJwtToken(CancellationToken cancellationToken = default) => Task.FromResult(key.IssueReporterAuthorizationJwt(appId));
        }
    }
}
