// Stand-in for the backup product's certificate library: a certificate copy whose key the Windows store can keep.
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Backup.Certificates;

public static class X509Certificate2Extensions
{
    /// <summary>
    /// Keys made in memory or loaded from PEM are ephemeral; a PKCS#12 round trip gives a copy with a persisted
    /// machine key (Windows only) and the same friendly name. The original is left to the caller.
    /// </summary>
    public static X509Certificate2 CopyForWindowsStore(this X509Certificate2 certificate)
    {
        var copy = X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pkcs12), null,
            X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.Exportable);
        copy.FriendlyName = certificate.FriendlyName;
        return copy;
    }
}
