using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Reporter.CachingService.CertificateManagement
{
    /// <summary>
    /// Reads certificates from the machine's personal store (LocalMachine\My), where the service's
    /// certificates are installed.
    /// </summary>
    public class CertificateRepository : ICertificateRepository
    {
        public X509Certificate2 GetCertificate(string thumbprint)
        {
            using var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadOnly);
            var found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
            return found.Count > 0 ? found[0] : null;
        }
    }
}
