/*
 * Moves SSL certificate data between X509 certificates, gRPC certificate messages, TrustedSslCert
 * database rows and the INetSecPolicy trusted-thumbprint cache. ReloadCacheAsync loads every
 * stored row into the cache. TryAddAndSaveTrustedCertAsync asks the monitor to store a
 * certificate, then polls the reporter database until that row appears with a matching thumbprint,
 * and adds it to the cache only after that.
 */
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using Google.Protobuf;
using Microsoft.EntityFrameworkCore;
using Serilog;
using MelneRio.NetSec;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Email.Utilities;

public static class NetSecPolicyExtensions
{
    private static ILogger Log { get; } = LogProvider.GetLogger();

    /// <summary>
    /// GetCertHash gives the raw SHA-1 hash bytes, and Export with X509ContentType.Cert gives the
    /// DER-encoded certificate.
    /// </summary>
    public static ISslCert ToSslCert(this X509Certificate srcCert, string host, int port)
    {
        byte[] thumbprint = srcCert.GetCertHash();

        return new SslCert
        {
            Hostname = host,
            Port = port,
            Thumbprint = thumbprint,
            Certificate = srcCert.Export(X509ContentType.Cert)
        };
    }

    /// <summary>
    /// Thumbprint bytes become a Base64 string, and a null certificate becomes an empty ByteString.
    /// </summary>
    public static GrpcEmailServiceProto.SignInRequestInfo.Types.CertificateInfo ToGrpcCertInfo(this ISslCert srcCert)
    {
        string thumbprint = Convert.ToBase64String(srcCert.Thumbprint);

        return new GrpcEmailServiceProto.SignInRequestInfo.Types.CertificateInfo
        {
            Host = srcCert.Hostname,
            Port = srcCert.Port.Less1ToNull() ?? 0,
            Thumbprint = thumbprint,
            CertBlob = ByteString.CopyFrom(srcCert.Certificate ?? [])
        };
    }

    public static void AddToCache(this INetSecPolicy netSecPolicy, ISslCert sslCert)
    {
        netSecPolicy.AddTrustedSslThumbprint(sslCert.Hostname, sslCert.Port, sslCert.Thumbprint);
    }

    /// <summary>
    /// Database rows hold the thumbprint as Base64; an empty string is passed on as an empty byte
    /// array.
    /// </summary>
    public static void AddToCache(this INetSecPolicy netSecPolicy, TrustedSslCert sslCert)
    {
        netSecPolicy.AddTrustedSslThumbprint(sslCert.Host, sslCert.Port, sslCert.Thumbprint.NotEmpty()
            ? Convert.FromBase64String(sslCert.Thumbprint)
            : []);
    }

    /// <summary>
    /// Uses its own short-lived context and reads without tracking; each row is added through the
    /// TrustedSslCert overload.
    /// </summary>
    public static async Task ReloadCacheAsync(this INetSecPolicy netSecPolicy, CancellationToken cancel = default)
    {
        await using var dbContext = new ReporterDbContext();
        var certs = await dbContext.TrustedSslCert.AsNoTracking().ToArrayAsync(cancel);
        
        foreach (var cert in certs)
        {
            netSecPolicy.AddToCache(cert);
        }
    }

    /// <summary>
    /// Returns false when the monitor call fails, when the row does not show up in time, or on
    /// cancellation or database errors. It returns true only after the database row matches.
    /// </summary>
    public static async Task<bool> TryAddAndSaveTrustedCertAsync(this INetSecPolicy netSecPolicy, IMonitorAccessor monitorAccessor, ISslCert cert, CancellationToken cancel = default)
    {
        using var operation = Log.Operation($"Host: \"{cert.Hostname}:{cert.Port}\" thumbpint:{Convert.ToBase64String(cert.Thumbprint ?? [])}");
        try
        {
            await monitorAccessor.AddTrustedSslCertificateAsync(cert.Hostname, cert.Port, cert.Thumbprint, cert.Certificate, cancel);
        }
        catch (Exception e)
        {
            Log.Error(e, "Failed to call monitor AddTrustedSslCertificate");
            return false;
        }

        try
        {
            // We need to wait for monitor to flush data to database.
            // This should be a transaction but it's not possible to have transactions between monitor and reporter
            await using var dbContext = new ReporterDbContext();
            // The lookup uses the normalized host name, compared in lower case on both sides, and
            // an exact port.
            var hostname = NetSecPolicy.NormalizeHostname(cert.Hostname);

            var sw = Stopwatch.StartNew();
            while (true)
            {
                var dbCert = await dbContext.TrustedSslCert.AsNoTracking().FirstOrDefaultAsync(c => c.Host.ToLower() == hostname.ToLower() && c.Port == cert.Port, cancel);
                // The row counts only when its Base64 thumbprint decodes to the same bytes as the
                // certificate's thumbprint.
                if (dbCert != null && dbCert.Thumbprint?.NotEmpty() == true && Convert.FromBase64String(dbCert.Thumbprint).SequenceEqualSafe(cert.Thumbprint))
                {
                    netSecPolicy.AddToCache(dbCert);
                    return true;
                }

                // Polls every 500 ms and gives up once 10000 ms have passed, about 20 polls. The
                // TimeoutException, or a cancellation thrown from Task.Delay, is caught below and
                // turns into false.
                await Task.Delay(500, cancel);
                if (sw.ElapsedMilliseconds >= 10000 || cancel.IsCancellationRequested)
                {
                    // Timeout waiting for flush data
                    throw new TimeoutException();
                }
            }
        }
        catch (Exception e)
        {
            // The failure is recorded as the operation's finish text rather than logged
            // separately; monitor call failures are logged above instead.
            operation.FinishOperationText = e.Message;
            return false;
        }
    }
}
