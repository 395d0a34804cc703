/*
 * Wraps CertificateWriter and, after both PEM files are written, runs chmod on each of them with
 * the permissions from the storage info. The order matters: chmod needs the files to exist, and it
 * also sets the mode of the certificate file, which was created with the default mode.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Certificates;
using MelneRio.Agent.Security.Utils;

namespace MelneRio.Agent.Security.Certificates.Storage;

internal class LinuxCertificateWriter : ICertificateWriter
{
    private readonly ILogger _logger;
    private readonly CertificateWriter _fileWriter;

    public LinuxCertificateWriter(CertificateWriter fileWriter, ILogger logger)
    {
        _fileWriter = fileWriter;
        _logger = logger;
    }

    public void Write(CertificateStorageInfo storage, ExportableCertificate exportableCertificate)
    {
        _fileWriter.Write(storage, exportableCertificate);
            
        SetFilePermissions(storage.CertificatePath, storage.Permissions);
        SetFilePermissions(storage.KeyPath, storage.Permissions);
    }

    private void SetFilePermissions(string file, string permissions)
    {
        RunChmod(LinuxValue.CreateDefault(file), LinuxValue.CreateDefault(permissions), _logger);
    }

    private static void RunChmod(LinuxValue filepath, 
        LinuxValue newPermissions,
        ILogger logger)
    {
        // The mode comes before the path, as chmod expects; a null escape result becomes an empty
        // argument.
        var args = new[]
        {
            newPermissions.Escape() ?? "",
            filepath.Escape() ?? "",
        };

        ExternalProcess.StartProcess("chmod", args, string.Empty, out _, true, logger: logger);
    }
}
