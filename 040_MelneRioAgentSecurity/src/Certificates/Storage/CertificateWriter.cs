using System.IO;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Security.Certificates.Storage;

internal class CertificateWriter : ICertificateWriter
{
    public void Write(CertificateStorageInfo storage, ExportableCertificate exportableCertificate)
    {
        File.WriteAllText(storage.CertificatePath, exportableCertificate.CertificatePEMData);

        File.WriteAllText(storage.KeyPath, exportableCertificate.PrivateKeyPEMData);
    }
}
