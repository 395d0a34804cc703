using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Reporter.CachingService.CertificateManagement
{
    /// <summary>
    /// Finds installed certificates by thumbprint.
    /// </summary>
    public interface ICertificateRepository
    {
        /// <summary>
        /// The certificate with the given thumbprint, or null when none is installed.
        /// </summary>
        X509Certificate2 GetCertificate(string thumbprint);
    }
}
