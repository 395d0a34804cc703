/*
 * Holds the certificate path, key path and permission string for one stored certificate; it can
 * only be built through CreateForLinux because the constructor is private.
 */
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.Agent.Security.Certificates.Storage;

internal class CertificateStorageInfo
{
    /// <summary>
    /// For folder /opt/a and thumbprint AB12 these give /opt/a/AB12.pem and /opt/a/AB12_key.pem
    /// through Path.Combine.
    /// </summary>
    private const string CertificateFileName = "{0}.pem";
    private const string CertificateKeyFileName = "{0}_key.pem";
    /// <summary>
    /// Octal mode handed to chmod: read and write for the owner only.
    /// </summary>
    private const string CertificateLinuxPermissions = "600";

    public static CertificateStorageInfo CreateForLinux(string folder, string thumbprint)
    {
        var certificatePath = GetFullPath(folder, string.Format(CertificateFileName, thumbprint));
        var keyPath = GetFullPath(folder, string.Format(CertificateKeyFileName, thumbprint));
        return new CertificateStorageInfo(certificatePath, keyPath, CertificateLinuxPermissions);
    }

    private CertificateStorageInfo(string certificatePath, string keyPath, string permissions)
    {
        CertificatePath = certificatePath;
        KeyPath = keyPath;
        Permissions = permissions;
    }

    public string CertificatePath { get; }

    public string KeyPath { get; }

    public string Permissions { get; }

    private static string GetFullPath(string root, string fileName)
    {
        return Path.Combine(root, fileName);
    }
}
