/*
 * Exports a certificate and its private key as PEM text into an ExportableCertificate, storing the
 * password and friendly name with it; a null or empty password leaves the key PEM unencrypted.
 */
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Security.Certificates.X509Extensions
{
    internal class X509CertificateExporter
    {
        public ExportableCertificate ExportCertificate(X509Certificate2 certificate, string password = null)
        {
            var pem = certificate.ToX509CertificatePem(password);
            return new ExportableCertificate() 
            {
                CertificatePEMData = pem.CertificatePem.ToString(),
                PrivateKeyPEMData = pem.PrivateKeyPem.ToString(),
                Password = password,
                FriendlyName = certificate.FriendlyName
            };
        }
    }
}
