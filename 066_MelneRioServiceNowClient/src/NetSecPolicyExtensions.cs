/*
 * Connects certificates to the network security policy's cache of trusted SSL thumbprints.
 * Certificates are turned into SslCert records, and thumbprints are added for a host and port. The
 * reload methods read every stored trusted certificate from SNowDbContext into the policy.
 */
using System.Security.Cryptography.X509Certificates;
using Microsoft.EntityFrameworkCore;
using MelneRio.NetSec;
using MelneRio.ServiceNow.Client.Db;

namespace MelneRio.ServiceNow.Client;

internal static class NetSecPolicyExtensions
{
    /// <summary>
    /// The thumbprint is the raw hash from GetCertHash, and the certificate is exported as DER
    /// bytes.
    /// </summary>
    public static ISslCert ToSslCert(this X509Certificate srcCert, string host, int port) =>
        new SslCert
        {
            Hostname = host,
            Port = port,
            Thumbprint = srcCert.GetCertHash(),
            Certificate = srcCert.Export(X509ContentType.Cert),
        };

    public static void AddToCache(this INetSecPolicy netSecPolicy, ISslCert sslCert) =>
        netSecPolicy.AddTrustedSslThumbprint(sslCert.Hostname, sslCert.Port, sslCert.Thumbprint);

    /// <summary>
    /// The database keeps the thumbprint as Base64. A null or empty value is added as an empty byte
    /// array.
    /// </summary>
    public static void AddToCache(this INetSecPolicy netSecPolicy, DbTrustedSslCert sslCert) =>
        netSecPolicy.AddTrustedSslThumbprint(sslCert.Host, sslCert.Port,
            sslCert.Thumbprint.NotEmpty() ? Convert.FromBase64String(sslCert.Thumbprint!) : Array.Empty<byte>());

    /// <summary>
    /// Rows are read without change tracking. Any failure, including a bad Base64 thumbprint,
    /// returns false, and the entries added before the failure stay in the cache.
    /// </summary>
    public static bool TryReloadCache(this INetSecPolicy netSecPolicy)
    {
        try
        {
            using SNowDbContext dbContext = new SNowDbContext();
            foreach (DbTrustedSslCert sslCert in dbContext.TrustedSslCert.AsNoTracking().ToArray())
            {
                netSecPolicy.AddToCache(sslCert);
            }

            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Same as TryReloadCache. Cancellation is also caught and reported as false.
    /// </summary>
    public static async Task<bool> TryReloadCacheAsync(this INetSecPolicy netSecPolicy, CancellationToken cancel = default)
    {
        try
        {
            await using SNowDbContext dbContext = new SNowDbContext();
            foreach (DbTrustedSslCert sslCert in await dbContext.TrustedSslCert.AsNoTracking().ToArrayAsync(cancel))
            {
                netSecPolicy.AddToCache(sslCert);
            }

            return true;
        }
        catch
        {
            return false;
        }
    }
}
