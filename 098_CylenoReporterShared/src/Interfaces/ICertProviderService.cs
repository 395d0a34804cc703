/*
 * Supplies X509 certificates: a communication certificate that is created if it does not exist
 * yet, optional ones for an endpoint binding and a caching service, and PEM and key text for any
 * of them.
 */
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface ICertProviderService
    {
        X509Certificate2 GetOrCreateCommunicationCert();

        X509Certificate2 TryGetBindedCert(IPEndPoint ipEndPoint);
        X509Certificate2 TryGetReporterCachingServiceCert();

        string GetCertPem(X509Certificate2 cert);
        string GetCertKey(X509Certificate2 cert);
    }
}
