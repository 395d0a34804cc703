// Stand-in for the backup product's certificate library: a named store at a location, opened per call (X509Store).
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;

namespace Cyleno.Backup.Certificates;

public class WindowsCertificateStoreAccessor : ICertificateStoreAccessor
{
    private readonly string _storeName;
    private readonly StoreLocation _storeLocation;
    private readonly ILogger _logger;

    public WindowsCertificateStoreAccessor(string storeName, StoreLocation storeLocation, ILogger logger)
    {
        _storeName = storeName;
        _storeLocation = storeLocation;
        _logger = logger;
    }

    public X509Certificate2 FindByThumbprint(string thumbprint, CertificateStoreSearchOptions options)
    {
        using var store = Open(OpenFlags.ReadOnly);
        var found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
        if (found.Count == 0)
        {
            return null;
        }

        var certificate = found[0];
        if (options != CertificateStoreSearchOptions.ExcludePrivateKey)
        {
            return certificate;
        }

        using (certificate)
        {
            return X509CertificateLoader.LoadCertificate(certificate.RawData);
        }
    }

    public void Add(X509Certificate2 certificate)
    {
        using var store = Open(OpenFlags.ReadWrite);
        store.Add(certificate);
        _logger?.LogInformation("Certificate [{Thumbprint}] added to {Location}\\{Store}", certificate.Thumbprint, _storeLocation, _storeName);
    }

    public void RemoveByThumbprint(string thumbprint)
    {
        using var store = Open(OpenFlags.ReadWrite);
        foreach (var certificate in store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false))
        {
            store.Remove(certificate);
            certificate.Dispose();
        }

        _logger?.LogInformation("Certificate [{Thumbprint}] removed from {Location}\\{Store}", thumbprint, _storeLocation, _storeName);
    }

    private X509Store Open(OpenFlags flags)
    {
        var store = new X509Store(_storeName, _storeLocation);
        store.Open(flags);
        return store;
    }
}
