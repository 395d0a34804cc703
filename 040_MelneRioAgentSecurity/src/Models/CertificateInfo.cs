/*
 * Wraps a single certificate thumbprint string, set once at construction.
 */
namespace MelneRio.Agent.Security.Models;

public class CertificateInfo
{
    public string Thumbprint { get; }

    public CertificateInfo(string thumbprint)
    {
        Thumbprint = thumbprint;
    }
}
