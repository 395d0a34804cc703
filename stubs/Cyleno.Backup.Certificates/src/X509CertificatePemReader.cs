// Stand-in for the backup product's certificate library: loads a certificate with its private key from PEM.
using System;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Backup.Certificates;

public static class X509CertificatePemReader
{
    /// <summary>
    /// An encrypted key block is opened with the password; a plain one ignores it.
    /// </summary>
    public static X509Certificate2 ImportPrivate(X509CertificatePem pem, ReadOnlySpan<char> password)
    {
        if (pem.PrivateKeyPem.Contains("ENCRYPTED PRIVATE KEY", StringComparison.Ordinal))
        {
            return X509Certificate2.CreateFromEncryptedPem(pem.CertificatePem, pem.PrivateKeyPem, password);
        }

        return X509Certificate2.CreateFromPem(pem.CertificatePem, pem.PrivateKeyPem);
    }
}
