/*
 * Classifies the client certificate of a gRPC call by comparing its thumbprint against three known
 * certificates: the communication certificate from the certificate provider, a web client
 * certificate held in a PEM setting, and a monitor certificate read from the database.
 * TryGetClientCertType runs the checks in that order and stores the outcome in the call's
 * UserState, so later lookups during the same call skip the work. Known thumbprints are kept in a
 * private MemoryCache for one minute each, shared across calls on the same parser instance.
 * Failures inside the three checks are logged and treated as no match.
 */
using Grpc.Core;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using Serilog;
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using SelvoVio;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.GrpcService
{
    internal class GrpcClientCertificateParser
    {
        private static readonly ILogger Log = LogProvider.GetLogger();

        private readonly ICertProviderService _certProvider;

        /// <summary>
        /// Entries are set with an absolute one-minute expiry, so a changed certificate is seen
        /// again within about a minute.
        /// </summary>
        private readonly MemoryCache _certCache = new MemoryCache(new MemoryCacheOptions());
        private readonly TimeSpan _certCacheLifetime = TimeSpan.FromMinutes(1);

        public GrpcClientCertificateParser(ICertProviderService certProvider)
        {
            _certProvider = certProvider;
        }

        public async Task<GrpcClientCertificateType> TryGetClientCertType(ServerCallContext context)
        {
            // UserState belongs to the current call. Unknown is stored as well, so each call is
            // classified only once.
            var cachedValue = context.UserState.TryGetValue("GrpcClientCertificateType", out var value);
            if (cachedValue && value is GrpcClientCertificateType cachedType)
            {
                return cachedType;
            }

            var encoded = context.AuthContext.FindPropertiesByName("x509_pem_cert").FirstOrDefault()?.Value;
            // CreateFromPem parses the PEM the transport exposes under x509_pem_cert. A malformed
            // value throws out of this method, since nothing here catches it.
            var clientCert = encoded.NotEmpty() ? X509Certificate2.CreateFromPem(encoded) : null;

            // The guards run top to bottom and stop at the first match, so the database-backed
            // monitor check runs only when the first two checks fail.
            var type = clientCert switch
            {
                null => GrpcClientCertificateType.Unknown,
                _ when IsCommunicationCertificate(clientCert) => GrpcClientCertificateType.ReporterCert,
                _ when IsWebSiteCertificate(clientCert) => GrpcClientCertificateType.WebSiteCert,
                _ when await IsMonitorCertificate(clientCert) => GrpcClientCertificateType.MonitorCert,
                _ => GrpcClientCertificateType.Unknown
            };

            context.UserState["GrpcClientCertificateType"] = type;
            return type;
        }

        private bool IsCommunicationCertificate(X509Certificate2 clientCert)
        {
            try
            {
                string serverCertThumbprint;
                // An empty cached value falls through and is fetched again. Only the thumbprint
                // string is cached, not the certificate.
                if (_certCache.TryGetValue("CommunicationCertificate", out string value) && value.NotEmpty())
                {
                    serverCertThumbprint = value;
                }
                else
                {
                    serverCertThumbprint = _certProvider.GetOrCreateCommunicationCert().Thumbprint;
                    _certCache.Set("CommunicationCertificate", serverCertThumbprint, _certCacheLifetime);
                }

                // A match means the caller presents the same certificate that the provider returns
                // as the communication certificate.
                if (serverCertThumbprint.EqualsInv(clientCert.Thumbprint))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.FunctionWarning("Unable to validate Communication certificate", e);
            }

            return false;
        }

        private bool IsWebSiteCertificate(X509Certificate2 clientCert)
        {
            try
            {
                string serverCertThumbprint = ReporterClient();
                // A null thumbprint from ReporterClient means no web certificate could be read,
                // and it counts as no match.
                if (serverCertThumbprint.NotEmpty() && serverCertThumbprint.EqualsInv(clientCert.Thumbprint))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.FunctionWarning("Unable to validate WebSite client certificate", e);
            }

            return false;
        }

        private X509Certificate2 TryGetWebGrpcCert()
        {
            try
            {
                // A missing or empty setting becomes null and then the thrown
                // InvalidOperationException, which the catch below logs and turns into null.
                var webGrpcCertPem = ReporterSettings.WebGrpcClientCertificatePem.MultistringToString().EmptyToNull() 
                                     ?? throw new InvalidOperationException("WebGrpcClientCertificatePem setting value not found");

                if (webGrpcCertPem.IsEmpty())
                {
                    return null;
                }

                return X509Certificate2.CreateFromPem(webGrpcCertPem);
            }
            catch (Exception e)
            {
                Log.FunctionWarning("Unable read Web certificate: " + e.Unwrap().Message);
                return null;
            }
        }

        private async Task<bool> IsMonitorCertificate(X509Certificate2 clientCert)
        {
            try
            {
                var monitorCertThumbprint = await MonitorClient();
                if (monitorCertThumbprint.NotEmpty() && monitorCertThumbprint.EqualsInv(clientCert.Thumbprint))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.FunctionWarning("Unable to validate WebSite client certificate", e);
            }

            return false;
        }

        private string ReporterClient()
        {
            // Only successful reads are cached. When the setting is absent, null is returned
            // without caching, so every call tries to read it again.
            if (_certCache.TryGetValue("ReporterGrpcClient", out string thumbprint))
            {
                return thumbprint;
            }

            try
            {
                var cert = TryGetWebGrpcCert();
                if (cert == null)
                {
                    return null;
                }

                thumbprint = cert.Thumbprint;
                _certCache.Set("ReporterGrpcClient", thumbprint, _certCacheLifetime);
                return thumbprint;
            }
            catch (Exception e)
            {
                Log.FunctionWarning(e.Message, nameof(IsWebSiteCertificate));
                return null;
            }
        }

        private async Task<string> MonitorClient()
        {
            if (_certCache.TryGetValue("MonitorGrpcClient", out string thumbprint))
            {
                return thumbprint;
            }

            try
            {
                // Opens a new low-priority DbContext for this single query and disposes it
                // asynchronously.
                await using var dbContext = new ReporterDbContext(DbPriority.Low);
                // Reads the MonitorGrpcCertificate row, and a missing row or empty value throws
                // InvalidOperationException, which is caught below. BaseSqlUiException is left out
                // of that catch and reaches IsMonitorCertificate, which logs it and returns false.
                var cert = X509Certificate2.CreateFromPem(
                               (await dbContext.CommonSettings
                                   .Where(s => s.Key == "MonitorGrpcCertificate")
                                   .Select(s => s.Value)
                                   .FirstOrDefaultAsync())
                               .EmptyToNull() ?? throw new InvalidOperationException("MonitorGrpcCertificate setting value not found"));

                thumbprint = cert.Thumbprint;
                _certCache.Set("MonitorGrpcClient", thumbprint, _certCacheLifetime);
                return thumbprint;
            }
            catch (Exception e) when (e is not BaseSqlUiException)
            {
                Log.FunctionWarning(e.Message, nameof(IsMonitorCertificate));
                return null;
            }
        }
    }
}
