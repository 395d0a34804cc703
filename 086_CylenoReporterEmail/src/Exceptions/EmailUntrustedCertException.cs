using MelneRio.NetSec;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.Email.Exceptions;

/// <summary>
/// The network-security policy rejected the server's certificate; the certificate goes back to
/// the client, which may choose to trust it.
/// </summary>
public class EmailUntrustedCertException : BadRequestException
{
    public EmailUntrustedCertException(string certificateName, ISslCert certificateData)
        : base($"The certificate \"{certificateName}\" of the mail server is not trusted")
    {
        CertificateData = certificateData;
    }

    public ISslCert CertificateData { get; }
}
