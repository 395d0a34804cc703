// Stand-in for the backup product's certificate library: exports a certificate with its private key to PEM.
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Backup.Certificates;

public static class X509CertificatePemWriter
{
    private static readonly PbeParameters KeyEncryption = new(PbeEncryptionAlgorithm.Aes256Cbc, HashAlgorithmName.SHA256, 100_000);

    /// <summary>The private key as an unencrypted PKCS#8 "PRIVATE KEY" block.</summary>
    public static X509CertificatePem ExportPrivate(X509Certificate2 certificate)
    {
        using var key = GetPrivateKey(certificate);
        return X509CertificatePem.Create(certificate.ExportCertificatePem(), key.ExportPkcs8PrivateKeyPem());
    }

    /// <summary>The private key as a password-encrypted PKCS#8 "ENCRYPTED PRIVATE KEY" block.</summary>
    public static X509CertificatePem ExportPrivateEncrypted(X509Certificate2 certificate, ReadOnlySpan<char> password)
    {
        using var key = GetPrivateKey(certificate);
        return X509CertificatePem.Create(certificate.ExportCertificatePem(),
            key.ExportEncryptedPkcs8PrivateKeyPem(password, KeyEncryption));
    }

    private static AsymmetricAlgorithm GetPrivateKey(X509Certificate2 certificate)
    {
        return (AsymmetricAlgorithm)certificate.GetRSAPrivateKey()
               ?? (AsymmetricAlgorithm)certificate.GetECDsaPrivateKey()
               ?? throw new CryptographicException("The certificate " + certificate.Thumbprint + " has no exportable private key");
    }
}
