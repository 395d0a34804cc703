/*
 * Stores an X.509 certificate on disk as two PEM files, one for the certificate and one for its
 * private key, at the paths held in a CertificateStorageInfo. Save exports the certificate through
 * the exporter, hands the result to the injected writer, and turns any failure into a logged
 * false. Find and Get load the pair back with CreateFromPemFile, and Delete removes whichever of
 * the two files exists. Find treats a missing file as not stored and returns null, while Get and
 * the shared loader throw instead.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Security.Certificates.X509Extensions;

namespace MelneRio.Agent.Security.Certificates.Storage;

internal class CertificateFileStorage
{
    private readonly ILogger _logger;
    private readonly ICertificateWriter _writer;

    private readonly X509CertificateExporter _exporter = new();

    public CertificateFileStorage(ICertificateWriter writer, ILogger logger)
    {
        _logger = logger;
        _writer = writer;
    }

    /// <summary>
    /// Returns true only when both export and write finish; any exception from either is logged
    /// with its message and reported as false, so it never reaches the caller.
    /// </summary>
    public bool Save(CertificateStorageInfo storageInfo, X509Certificate2 certificate)
    {
        try
        {
            _logger.LogInformation("Saving certificate [" + certificate.Thumbprint + "]...");
            SaveCertificateFiles(storageInfo, certificate);
            _logger.LogInformation("Certificate [" + certificate.Thumbprint + "] has been saved");
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to save certificate: " + e.Message);
            return false;
        }

        return true;
    }

    public X509Certificate2 Find(CertificateStorageInfo storageInfo)
    {
        // Both files are checked up front so that a missing certificate or key gives null here
        // instead of the loader's exception; a file that exists but cannot be parsed still throws.
        if (!File.Exists(storageInfo.CertificatePath))
        {
            return null;
        }

        if (!File.Exists(storageInfo.KeyPath))
        {
            return null;
        }

        return DoGetCertificate(storageInfo);
    }

    public X509Certificate2 Get(CertificateStorageInfo storageInfo)
    {
        return DoGetCertificate(storageInfo) ?? throw new Exception("Failed to retrieve the certificate");
    }

    private X509Certificate2 DoGetCertificate(CertificateStorageInfo storageInfo)
    {
        if (!File.Exists(storageInfo.CertificatePath))
        {
            throw new Exception("Failed to retrieve the public part of the certificate " + storageInfo.CertificatePath);
        }

        if (!File.Exists(storageInfo.KeyPath))
        {
            throw new Exception("Failed to retrieve the private part of the certificate " + storageInfo.KeyPath);
        }

        try
        {
            return X509Certificate2.CreateFromPemFile(
                certPemFilePath: storageInfo.CertificatePath,
                keyPemFilePath: storageInfo.KeyPath);
        }
        catch (Exception e)
        {
            _logger.LogError(e,
                "Failed to load certificate from disk. Certificate file: {CertFile}, key file: {KeyFile}. {Error}",
                storageInfo.CertificatePath, storageInfo.KeyPath, e.Message);
            throw;
        }
    }

    private void SaveCertificateFiles(CertificateStorageInfo storageInfo, X509Certificate2 certificate)
    {
        var exportedCert = _exporter.ExportCertificate(certificate);

        _writer.Write(storageInfo, exportedCert);
    }

    /// <summary>
    /// Returns true if at least one of the two files was removed, so a half-stored pair still
    /// counts; false means neither file existed.
    /// </summary>
    public bool Delete(CertificateStorageInfo storageInfo)
    {
        var fileDeleted = false;

        if (File.Exists(storageInfo.CertificatePath))
        {
            File.Delete(storageInfo.CertificatePath);
            fileDeleted = true;
        }

        if (File.Exists(storageInfo.KeyPath))
        {
            File.Delete(storageInfo.KeyPath);
            fileDeleted = true;
        }

        return fileDeleted;
    }
}
