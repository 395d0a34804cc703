// Stand-in for the backup product's certificate library: what a store lookup returns of the private key.
namespace Cyleno.Backup.Certificates;

public enum CertificateStoreSearchOptions
{
    /// <summary>The store's certificate with its private key.</summary>
    IncludePrivateKey,
    /// <summary>The store's certificate, with its private key where it has one.</summary>
    IncludePrivateKeyIfAvailable,
    /// <summary>A public-only copy.</summary>
    ExcludePrivateKey
}
