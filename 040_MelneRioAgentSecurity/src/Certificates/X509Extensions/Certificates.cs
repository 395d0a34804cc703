/*
 * Creates RSA certificates: self-signed roots for authority or data-encryption use, and agent
 * certificates signed by a given root that carry DNS alternative names and an optional token
 * extension. Every certificate gets a fresh 4096-bit key and is signed with SHA-256 and PKCS#1
 * padding. Self-signed certificates are valid from one day before creation for ten years, while
 * issued ones take the issuer's validity window. On Windows the result goes through
 * CopyForWindowsStore and the intermediate certificate is disposed.
 */
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System;
using Cyleno.Backup.Certificates;

namespace MelneRio.Agent.Security.Certificates.X509Extensions;

internal static class Certificates
{
    private const int KeySize = 4096;

    private static readonly EX509KeyUsage[] RootCertificateUsages = new[]
    {
        EX509KeyUsage.DigitalSignatureKu,
        EX509KeyUsage.CrlSign,
        EX509KeyUsage.KeyCertSign,
        EX509KeyUsage.ServerAuthenticationEku
    };

    private static readonly EX509KeyUsage[] ChildCertificateUsages = new[]
    {
        EX509KeyUsage.ClientAuthenticationEku,
        EX509KeyUsage.KeyEnciphermentKu
    };

    private static readonly EX509KeyUsage[] DatabaseEncryptionCertificateUsages = new[]
    {
        EX509KeyUsage.DataEnciphermentKu
    };

    /// <summary>
    /// Create root certificate
    /// </summary>
    public static X509Certificate2 CreateRootCertificate(X500DistinguishedName subject,
        string friendlyName, string password)
    {
        return CreateRootCertificate(subject, friendlyName, password, RootCertificateUsages);
    }

    /// <summary>
    /// Creates agent certificate
    /// </summary>
    public static X509Certificate2 CreateAgentCertificate(X500DistinguishedName subject,
        string friendlyName, X509Certificate2 rootCertificate, string[] dnsNames, string password, byte[] jwtToken)
    {
        var extensionCollectionSource = new X509ExtensionCollectionSource()
            .WithAlternativeNames(dnsNames)
            .WithKeyUsages(ChildCertificateUsages);

        if (jwtToken != null)
        {
            extensionCollectionSource = extensionCollectionSource.WithJwtToken(jwtToken);
        }

        // These dates are ignored because an issuer is passed; CreateCertificate uses the root's
        // NotBefore and NotAfter instead.
        return CreateCertificate(rootCertificate, subject, friendlyName,
            null, KeySize, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddYears(10),
            extensionCollectionSource.BuildExtensionCollection(), password);
    }

    /// <summary>
    /// Create root encryption key certificate
    /// </summary>
    public static X509Certificate2 CreateEncryptionCertificate(X500DistinguishedName subject,
        string friendlyName, string password)
    {
        return CreateRootCertificate(subject, friendlyName, password,
            DatabaseEncryptionCertificateUsages);
    }

    internal static X509Certificate2 CreateRootCertificate(X500DistinguishedName subject,
        string friendlyName, string password, params EX509KeyUsage[] usage)
    {
        var extensionCollectionSource = new X509ExtensionCollectionSource()
            .WithAuthorityPurpose()
            .WithKeyUsages(usage);

        return CreateCertificate(null, subject, friendlyName,
            null, KeySize, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddYears(10),
            extensionCollectionSource.BuildExtensionCollection(), password);
    }

    private static X509Certificate2 CreateCertificate(X509Certificate2 issuer,
        X500DistinguishedName subjectName, string friendlyName, byte[] serialNumber,
        int keySize, DateTime notBefore, DateTime notAfter, X509ExtensionCollection extensions, string password)
    {
        using var key = RSA.Create(keySize);

        var request = new CertificateRequest(subjectName, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        foreach (var extension in extensions)
        {
            request.CertificateExtensions.Add(extension);
        }

        // Only the issuer branch uses this serial, 16 bytes from a new GUID; CreateSelfSigned
        // picks its own.
        serialNumber ??= Guid.NewGuid().ToByteArray();

        // Signing with an issuer needs the issuer's private key, and the new validity must fall
        // within the issuer's, which reusing the issuer's dates guarantees.
        var cert = issuer is not null
            ? request.Create(issuer, issuer.NotBefore, issuer.NotAfter, serialNumber)
            : request.CreateSelfSigned(notBefore, notAfter);

        // Create returns a certificate without the private key, so it is attached here;
        // CreateSelfSigned's result already has one.
        if (!cert.HasPrivateKey)
        {
            cert = cert.CopyWithPrivateKey(key);
        }

        // FriendlyName can only be set on Windows, so on other platforms the name is dropped.
        if (OperatingSystem.IsWindows() && !string.IsNullOrEmpty(friendlyName))
        {
            cert.FriendlyName = friendlyName;
        }

        return Certificates.Copy(cert);
    }

    #region Private methods

    private static X509Certificate2 Copy(X509Certificate2 cert)
    {
        // The original is disposed even if the copy throws, so the caller only owns the returned
        // copy.
        if (OperatingSystem.IsWindows())
        {
            try
            {
                return cert.CopyForWindowsStore();
            }
            finally
            {
                cert.Dispose();
            }
        }

        return cert;
    }

    #endregion
}
