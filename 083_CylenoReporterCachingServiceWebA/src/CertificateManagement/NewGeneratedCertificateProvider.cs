using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Reporter.CachingService.CertificateManagement
{
    /// <summary>
    /// Creates a temporary self-signed server certificate for this machine (localhost and 127.0.0.1),
    /// with its private key, valid from yesterday for one year.
    /// </summary>
    public class NewGeneratedCertificateProvider
    {
        private readonly string _friendlyName;

        public NewGeneratedCertificateProvider(string friendlyName)
        {
            _friendlyName = friendlyName;
        }

        public X509Certificate2 GetCertificate()
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);

            var subjectAlternativeNames = new SubjectAlternativeNameBuilder();
            subjectAlternativeNames.AddDnsName("localhost");
            subjectAlternativeNames.AddDnsName(Environment.MachineName);
            subjectAlternativeNames.AddIpAddress(IPAddress.Loopback);
            request.CertificateExtensions.Add(subjectAlternativeNames.Build());
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment, false));
            // Server authentication.
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));

            using var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
            // Exported and loaded again, so the private key is usable by the TLS stack on every platform.
            var certificate = X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);
            if (OperatingSystem.IsWindows())
            {
                certificate.FriendlyName = _friendlyName;
            }

            return certificate;
        }
    }
}
