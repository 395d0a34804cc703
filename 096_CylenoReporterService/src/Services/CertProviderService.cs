using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;
using SelvoVio;
using Serilog;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// Certificates of the service. The communication certificate (gRPC and the keys given to other
    /// applications) is kept in the personal store of the machine (of the user where the platform has no
    /// machine store) under the thumbprint of the CommunicationCertificate setting; a missing one is created
    /// self-signed for the machine and the setting is updated.
    /// </summary>
    public class CertProviderService : ICertProviderService
    {
        private static readonly ILogger Log = LogProvider.GetLogger();
        private static readonly object CreateLock = new();

        private static X509Store OpenStore(OpenFlags flags)
        {
            var store = new X509Store(StoreName.My, OperatingSystem.IsWindows() ? StoreLocation.LocalMachine : StoreLocation.CurrentUser);
            store.Open(flags);
            return store;
        }

        private static X509Certificate2 FindWithKey(X509Store store, Func<X509Certificate2, bool> match) =>
            store.Certificates.Cast<X509Certificate2>()
                .Where(c => c.HasPrivateKey && c.NotAfter > DateTime.Now && match(c))
                .OrderByDescending(c => c.NotAfter)
                .FirstOrDefault();

        public X509Certificate2 GetOrCreateCommunicationCert()
        {
            lock (CreateLock)
            {
                using var store = OpenStore(OpenFlags.ReadWrite);
                var thumbprint = ReporterSettings.CommunicationCertificate;
                var cert = string.IsNullOrEmpty(thumbprint) ? null : FindWithKey(store, c => c.Thumbprint.EqualsInv(thumbprint));
                if (cert != null)
                    return cert;

                cert = CreateCommunicationCert();
                store.Add(cert);
                ReporterSettings.CommunicationCertificate = cert.Thumbprint;
                Log.Info($"Communication certificate created: {cert.Thumbprint}");
                return cert;
            }
        }

        private static X509Certificate2 CreateCommunicationCert()
        {
            var host = ReporterSettings.LocalMachineName.EmptyToNull() ?? HostNameUtils.GetLocalMachineName();
            using var rsa = RSA.Create(2048);
            var request = new CertificateRequest($"CN={host}", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName(host);
            names.AddDnsName("localhost");
            names.AddIpAddress(IPAddress.Loopback);
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment, false));
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(
                new OidCollection { new Oid("1.3.6.1.5.5.7.3.1"), new Oid("1.3.6.1.5.5.7.3.2") }, false));
            using var created = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(10));
            // Reloaded from PKCS#12 so that the key is persisted with the certificate in the store.
            return X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null,
                X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet | (OperatingSystem.IsWindows() ? X509KeyStorageFlags.MachineKeySet : 0));
        }

        /// <summary>
        /// The certificate that HTTP.sys has bound to the end point (netsh http show sslcert), or null where
        /// nothing is bound; HTTP.sys exists only on Windows.
        /// </summary>
        public X509Certificate2 TryGetBindedCert(IPEndPoint ipEndPoint)
        {
            if (!OperatingSystem.IsWindows())
                return null;
            try
            {
                var address = ipEndPoint.Address.Equals(IPAddress.Any) ? "0.0.0.0" : ipEndPoint.Address.ToString();
                using var netsh = Process.Start(new ProcessStartInfo("netsh", $"http show sslcert ipport={address}:{ipEndPoint.Port}")
                    { RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true });
                var output = netsh!.StandardOutput.ReadToEnd();
                netsh.WaitForExit();
                var hashLine = output.Split('\n').FirstOrDefault(l => l.Contains("Certificate Hash", StringComparison.OrdinalIgnoreCase));
                var hash = hashLine?.Split(':').LastOrDefault()?.Trim();
                if (string.IsNullOrEmpty(hash))
                    return null;
                using var store = OpenStore(OpenFlags.ReadOnly);
                return FindWithKey(store, c => c.Thumbprint.EqualsInv(hash));
            }
            catch (Exception e)
            {
                Log.Warning(e, "Unable to read the certificate bound to {EndPoint}", ipEndPoint);
                return null;
            }
        }

        /// <summary>
        /// The caching service's certificate is used only by the external application keys, which no job of
        /// this build reaches.
        /// </summary>
        public X509Certificate2 TryGetReporterCachingServiceCert() => throw new NotSupportedException("not part of this build");

        public string GetCertPem(X509Certificate2 cert) => cert.ExportCertificatePem();

        public string GetCertKey(X509Certificate2 cert)
        {
            using AsymmetricAlgorithm key = (AsymmetricAlgorithm)cert.GetRSAPrivateKey() ?? cert.GetECDsaPrivateKey()
                ?? throw new InvalidOperationException($"Certificate {cert.Thumbprint} has no private key");
            return key.ExportPkcs8PrivateKeyPem();
        }
    }
}
