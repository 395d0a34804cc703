/*
 * Reads back and saves a single certificate thumbprint string.
 */
namespace MelneRio.Agent.Security.Interfaces;

public interface ICertificatesRepository
{
    string GetCertificateThumbprint();
    void SaveCertificateThumbprint(string thumbprint);
}
