/*
 * Keeps machine certificates in the local machine's personal store. CreateCertificate builds a
 * self-signed RSA certificate in memory, SaveCertificate adds it to the store, and
 * TryLoadCertificate later finds it again by thumbprint. Each store method opens its own store
 * handle and closes it on return, so the methods share no state.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.Collector.Vbm.Util;

internal static class CertificateProvider
{
    const StoreName StoreName = System.Security.Cryptography.X509Certificates.StoreName.My;
    const StoreLocation StoreLocation = System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine;

    public static X509Certificate2? TryLoadCertificate(string thumbprint)
    {
        using var store = new X509Store(StoreName, StoreLocation);
        store.Open(OpenFlags.ReadOnly);
        // Because validOnly is false, expired or untrusted self-signed certificates still match;
        // the result is null when no thumbprint matches.
        return store.Certificates
            .Find(X509FindType.FindByThumbprint, thumbprint, validOnly: false)
            .FirstOrDefault();
    }

    public static void SaveCertificate(X509Certificate2 certificate)
    {
        using var store = new X509Store(StoreName, StoreLocation);
        store.Open(OpenFlags.ReadWrite);
        store.Add(certificate);
    }

    public static X509Certificate2 CreateCertificate(int keySize, string fqdn, string friendlyName, TimeSpan lifeTime)
    {
        using var rsa = RSA.Create(keySize);

        var request = new CertificateRequest(
            new X500DistinguishedName($"CN={fqdn}"), rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);

        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, true));
        request.CertificateExtensions.Add(new X509KeyUsageExtension(
            X509KeyUsageFlags.DataEncipherment | X509KeyUsageFlags.KeyEncipherment
            | X509KeyUsageFlags.NonRepudiation | X509KeyUsageFlags.DigitalSignature, false));
        request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));

        var sanBuilder = new SubjectAlternativeNameBuilder();
        sanBuilder.AddDnsName(fqdn);
        request.CertificateExtensions.Add(sanBuilder.Build());

        // The certificate is valid from the current UTC time until that time plus lifeTime; for
        // example, a 365-day span ends one year ahead.
        var created = request.CreateSelfSigned(new DateTimeOffset(DateTime.UtcNow), new DateTimeOffset(DateTime.UtcNow + lifeTime));
        created.FriendlyName = friendlyName;

        // Re-importing through PFX with MachineKeySet and PersistKeySet keeps the private key in
        // the machine key store, so the key stays usable after SaveCertificate adds the
        // certificate.
        return new X509Certificate2(created.Export(X509ContentType.Pfx), (string?)null,
            X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
    }
}
