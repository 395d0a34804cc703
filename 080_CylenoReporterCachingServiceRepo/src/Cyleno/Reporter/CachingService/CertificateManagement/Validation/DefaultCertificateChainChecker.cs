using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;

namespace Cyleno.Reporter.CachingService.CertificateManagement.Validation;

/// <summary>
/// Trusts a certificate by its chain. A missing certificate or a host name mismatch always fails;
/// the options add the chain checks.
/// </summary>
public class DefaultCertificateChainChecker : ICertificateChainChecker
{
    private readonly ILogger _logger;
    private readonly EChainCheckOptions _checkOptions;

    public DefaultCertificateChainChecker(ILogger logger, EChainCheckOptions checkOptions)
    {
        _logger = logger;
        _checkOptions = checkOptions;
    }

    public bool IsTrusted(X509Certificate2 certificate, X509Chain? chain, SslPolicyErrors policyErrors)
    {
        // A missing certificate or a name mismatch fails whatever the options are.
        if ((policyErrors & (SslPolicyErrors.RemoteCertificateNotAvailable | SslPolicyErrors.RemoteCertificateNameMismatch)) != 0)
        {
            return Fail(certificate, $"policy errors {policyErrors}");
        }

        // Chain errors reported by the platform count only when CheckChainErrors is set.
        if (_checkOptions.HasFlag(EChainCheckOptions.CheckChainErrors) && (policyErrors & SslPolicyErrors.RemoteCertificateChainErrors) != 0)
        {
            return Fail(certificate, "chain errors");
        }

        if (_checkOptions.HasFlag(EChainCheckOptions.CheckChainState))
        {
            var failed = chain?.ChainElements.SelectMany(e => e.ChainElementStatus).Where(s => s.Status != X509ChainStatusFlags.NoError).ToList();
            // A missing or empty chain fails. Otherwise, any element status other than NoError
            // fails.
            if (chain == null || chain.ChainElements.Count == 0 || failed!.Count > 0)
            {
                return Fail(certificate, "chain state " + (failed == null ? "unknown" : string.Join(", ", failed.Select(s => s.Status))));
            }
        }

        if (_checkOptions.HasFlag(EChainCheckOptions.CheckCaTrust))
        {
            // The last chain element is the root end of the chain.
            var root = chain?.ChainElements.Count > 0 ? chain.ChainElements[chain.ChainElements.Count - 1] : null;
            bool rootIsCa = root?.Certificate.Extensions.OfType<X509BasicConstraintsExtension>().Any(b => b.CertificateAuthority) == true;
            bool untrusted = root == null || root.ChainElementStatus.Any(s => s.Status.HasFlag(X509ChainStatusFlags.UntrustedRoot) || s.Status.HasFlag(X509ChainStatusFlags.PartialChain));
            // The root must be a CA and the chain must hold at least two elements, so a lone
            // self-signed certificate does not pass.
            if (!rootIsCa || untrusted || chain!.ChainElements.Count < 2)
            {
                return Fail(certificate, "chain does not end in a trusted CA");
            }
        }

        return true;
    }

    private bool Fail(X509Certificate2 certificate, string reason)
    {
        _logger.LogWarning("Certificate {Subject} ({Thumbprint}) is not trusted: {Reason}", certificate?.Subject, certificate?.Thumbprint, reason);
        return false;
    }
}
