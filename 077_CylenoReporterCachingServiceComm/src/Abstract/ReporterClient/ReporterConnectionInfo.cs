/*
 * Positional record bundling an address, certificate thumbprint and credentials provider into one
 * init-only value.
 */
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient
{
    public record ReporterConnectionInfo(string Address, string CertificateThumbprint, IRestCredentialsProvider CredentialsProvider);
}
