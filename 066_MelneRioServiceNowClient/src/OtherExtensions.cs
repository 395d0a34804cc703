/*
 * Classifies ServiceNow exceptions and turns a certificate error into an SslCert record that can
 * be trusted later.
 */
using MelneRio.NetSec;
using Cyleno.ServiceNow.Client;

namespace MelneRio.ServiceNow.Client;

public static class OtherExtensions
{
    /// <summary>
    /// Only SNowException errors of the six listed types count as connection errors. Any other
    /// exception gives false.
    /// </summary>
    public static bool IsSNowConnectionError(this Exception ex) => ex is SNowException
    {
        ErrorType:
            SNowErrorTypes.ConnectionError
            or SNowErrorTypes.OptionalAuthenticationError
            or SNowErrorTypes.CertificateError
            or SNowErrorTypes.NotFoundError
            or SNowErrorTypes.FileError
            or SNowErrorTypes.InternalRestError
    };

    public static SslCert GetSslCert(this SNowCertificateException certEx) => new SslCert
    {
        Hostname = certEx.Hostname,
        Port = certEx.Port.GetValueOrDefault(),
        Thumbprint = certEx.CertHash,
        Certificate = certEx.CertBlob,
    };
}
