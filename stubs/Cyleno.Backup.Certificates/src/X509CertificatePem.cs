// Stand-in for the backup product's certificate library: a certificate and its private key as PEM text.
using System;

namespace Cyleno.Backup.Certificates;

public sealed class X509CertificatePem
{
    private X509CertificatePem(string certificatePem, string privateKeyPem)
    {
        CertificatePem = certificatePem;
        PrivateKeyPem = privateKeyPem;
    }

    /// <summary>"-----BEGIN CERTIFICATE-----" block.</summary>
    public string CertificatePem { get; }

    /// <summary>"PRIVATE KEY" or "ENCRYPTED PRIVATE KEY" (PKCS#8) block.</summary>
    public string PrivateKeyPem { get; }

    public static X509CertificatePem Create(ReadOnlySpan<char> certificatePem, ReadOnlySpan<char> privateKeyPem)
    {
        return new X509CertificatePem(certificatePem.ToString(), privateKeyPem.ToString());
    }
}
