/*
 * Contract for writing an exportable certificate to the location described by a storage info.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Security.Certificates.Storage;

interface ICertificateWriter
{
    void Write(CertificateStorageInfo storage, ExportableCertificate exportableCertificate);
}
