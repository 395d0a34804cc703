/*
 * Implements the certificate store with files keyed by thumbprint. Every operation maps the
 * thumbprint to a pair of PEM paths under the provider's storage folder and delegates to
 * CertificateFileStorage. Writes go through LinuxCertificateWriter wrapping CertificateWriter, so
 * the stored files get owner-only permissions after each save.
 */
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.Certificates;

namespace MelneRio.Agent.Security.Certificates.Storage;

public class LinuxCertificateStore : ICertificateStore
{
    /// <summary>
    /// Fallback folder, used whenever the provider's folder string is null or empty: the directory
    /// of the assembly that GetCallingAssembly returns when the type initializes.
    /// </summary>
    private static readonly string DefaultStorageFolder = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);
    private readonly ILogger _logger;
    private readonly CertificateFileStorage _fileStorage;
    private readonly IStorageFoldersProvider _folderProvider;

    public LinuxCertificateStore(
        IStorageFoldersProvider folderProvider,
        ILoggerFactory loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<LinuxCertificateStore>();
        _folderProvider = folderProvider;
        _fileStorage = new CertificateFileStorage(new LinuxCertificateWriter(new CertificateWriter(), _logger), _logger);
    }

    public string SaveCertificate(X509Certificate2 cert)
    {
        var info = GetCertificateStorageInfo(cert.Thumbprint);
        _fileStorage.Save(info, cert);

        return cert.Thumbprint;
    }

    public X509Certificate2 FindCertificate(string thumbprint, bool privateKeyMustExist)
    {
        var info = GetCertificateStorageInfo(thumbprint);
        var certificate = _fileStorage.Find(info);
        return certificate;
    }

    public bool DeleteCertificate(string thumbprint)
    {
        var info = GetCertificateStorageInfo(thumbprint);
        _fileStorage.Delete(info);

        return true;
    }
    
    /// <summary>
    /// The folder is read on every call, so a change in the provider takes effect for the next
    /// save, find or delete.
    /// </summary>
    private CertificateStorageInfo GetCertificateStorageInfo(string thumbprint)
    {
        var baseFolder = _folderProvider.StorageFolder.ToString();

        return CertificateStorageInfo.CreateForLinux(
            string.IsNullOrEmpty(baseFolder) ? DefaultStorageFolder: baseFolder, 
            thumbprint);
    }
}
