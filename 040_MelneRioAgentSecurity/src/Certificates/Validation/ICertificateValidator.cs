/*
 * Checks whether a client certificate is valid against the given root certificate.
 */
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.Agent.Security.Certificates.Validation;

public interface ICertificateValidator
{
    bool Validate(X509Certificate2 rootCertificate, X509Certificate2 clientCertificate);
}
