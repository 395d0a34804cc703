using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Reporter.CachingService.CertificateManagement.Validation;

/// <summary>
/// Decides whether a server certificate is accepted; the chain may be null.
/// </summary>
public interface ICertificateChainChecker
{
    bool IsTrusted(X509Certificate2 certificate, X509Chain? chain, SslPolicyErrors policyErrors);
}
