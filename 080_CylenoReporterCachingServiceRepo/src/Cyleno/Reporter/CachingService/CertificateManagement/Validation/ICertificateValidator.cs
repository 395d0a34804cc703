using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Reporter.CachingService.CertificateManagement.Validation;

/// <summary>
/// Decides in the TLS handshake whether the server certificate of an endpoint is trusted.
/// </summary>
public interface ICertificateValidator
{
    /// <param name="expectedThumbprint">Thumbprint the endpoint was registered with; may be empty.</param>
    bool CertificateValidationCallback(string? expectedThumbprint, X509Certificate2? certificate, X509Chain? chain, SslPolicyErrors policyErrors);
}
