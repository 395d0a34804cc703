/*
 * Writes an exported certificate to the two paths of a CertificateStorageInfo, the certificate PEM
 * first and then the private key PEM, replacing any existing files.
 */
using System;
using System.IO;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Security.Certificates.Storage;

internal class CertificateWriter : ICertificateWriter
{
    public void Write(CertificateStorageInfo storage, ExportableCertificate exportableCertificate)
    {
        File.WriteAllText(storage.CertificatePath, exportableCertificate.CertificatePEMData);

        var keyOptions = new FileStreamOptions { Mode = FileMode.Create, Access = FileAccess.Write };
        if (!OperatingSystem.IsWindows())
        {
            // Off Windows a new key file is created with owner read and write only, so it is not
            // open to others before any later chmod.
            keyOptions.UnixCreateMode = UnixFileMode.UserRead | UnixFileMode.UserWrite;
        }

        using var keyWriter = new StreamWriter(storage.KeyPath, keyOptions);
        keyWriter.Write(exportableCertificate.PrivateKeyPEMData);
    }
}
