using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;

namespace Cyleno.Reporter.CachingService.CertificateManagement.Validation;

/// <summary>
/// The certificate an endpoint was registered with (by thumbprint) is trusted as it is, also when
/// self-signed; any other certificate is trusted only when the chain checker accepts it.
/// </summary>
public class EndpointSslHandshakeValidator : ICertificateValidator
{
    private readonly ILogger _logger;
    private readonly ICertificateChainChecker _chainChecker;

    public EndpointSslHandshakeValidator(ILogger logger, ICertificateChainChecker chainChecker)
    {
        _logger = logger;
        _chainChecker = chainChecker;
    }

    public bool CertificateValidationCallback(string? expectedThumbprint, X509Certificate2? certificate, X509Chain? chain, SslPolicyErrors policyErrors)
    {
        if (certificate == null)
        {
            _logger.LogWarning("The endpoint presented no certificate");
            return false;
        }

        if (!string.IsNullOrEmpty(expectedThumbprint)
            && string.Equals(certificate.Thumbprint, expectedThumbprint.Replace(" ", string.Empty), StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        return _chainChecker.IsTrusted(certificate, chain, policyErrors);
    }
}
