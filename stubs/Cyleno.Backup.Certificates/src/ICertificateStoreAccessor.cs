// Stand-in for the backup product's certificate library: access to one certificate store.
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Backup.Certificates;

public interface ICertificateStoreAccessor
{
    /// <summary>Null when the store holds no certificate with this thumbprint.</summary>
    X509Certificate2 FindByThumbprint(string thumbprint, CertificateStoreSearchOptions options);

    void Add(X509Certificate2 certificate);

    void RemoveByThumbprint(string thumbprint);
}
