/*
 * TLS validation callback for a remote endpoint. It combines the platform's policy errors with the
 * result of an IChainChecker, and falls back to an expected thumbprint when only the policy check
 * fails. The chain checker is either injected or created from skip flags by the second
 * constructor. IsValidCertificate and EqualsThumbprint are virtual, so a subclass can change
 * either rule.
 */
using System;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.Certificates.X509Extensions;

namespace MelneRio.Agent.Security.Certificates.Validation;

public class EndpointSslHandshakeValidator : ICertificateValidationCallback
{
    private readonly ILogger _logger;
    private readonly string _thumbprint;
    private readonly IChainChecker _chainChecker;

    public EndpointSslHandshakeValidator(ILogger logger, string thumbprint, IChainChecker chainChecker)
    {
        // Null is rejected, but an empty string is accepted and turns the thumbprint fallback off.
        _thumbprint = thumbprint ?? throw new ArgumentNullException(nameof(thumbprint));
        _chainChecker = chainChecker;
        _logger = logger;
    }

    public EndpointSslHandshakeValidator(ILogger logger, string thumbprint, EChainCheckOptions chainSkipErrorFlag)
        : this(logger, thumbprint: thumbprint, new DefaultCertificateChainChecker(logger, chainSkipErrorFlag))
    {
    }

    public bool CertificateValidationCallback(object sender,
        X509Certificate certificate,
        X509Chain chain,
        SslPolicyErrors sslPolicyErrors)
    {
        _logger?.LogInformation("Validating remote endpoint ssl certificate.");
        _logger?.LogInformation(chain.GetCertificateSummaryInfo(sslPolicyErrors));

        if (sslPolicyErrors.HasFlag(SslPolicyErrors.RemoteCertificateNotAvailable))
        {
            _logger?.LogError("Remote certificate is not available.");
        }

        var certificate2 = new X509Certificate2(certificate);

        _logger?.LogTrace("Certificate thumbprint:" + certificate2.Thumbprint);

        _logger?.LogTrace("Expected    thumbprint:" + _thumbprint);

        bool useCustomThumbprintValidation = !string.IsNullOrEmpty(_thumbprint);

        var chainError = _chainChecker.IsValidChain(certificate2);
        var isValid = IsValidCertificate(certificate, chain, sslPolicyErrors, chainError);
        // True when the chain checker found nothing but the platform still reported a policy
        // error; only then is the thumbprint consulted. An error from the chain checker rejects
        // the certificate whatever its thumbprint.
        var isSelfSigned = !isValid && chainError == X509ChainStatusFlags.NoError;

        if (isSelfSigned)
        {
            // Example: policy error RemoteCertificateChainErrors, chain checker NoError, expected
            // "ab12" and actual "AB12" give acceptance. With an empty expected thumbprint the
            // comparison is skipped and the result is false.
            isValid = useCustomThumbprintValidation && EqualsThumbprint(certificate2.Thumbprint);
        }

        // Holds the issuer name, which is what the log lines below show.
        string certSubject = certificate2.IssuerName?.Name;

        if (isValid)
        {
            _logger?.LogInformation(isSelfSigned
                ? "Remote certificate " + certSubject +
                  " validation completed successfully using thumbprint."
                : "Remote certificate " + certSubject + " validation completed successfully.");
        }
        else
        {
            _logger?.LogError("Remote certificate " + certSubject + " did not pass validation.");
        }

        return isValid;
    }

    protected virtual bool IsValidCertificate(X509Certificate certificate,
        X509Chain chain,
        SslPolicyErrors sslPolicyErrors,
        X509ChainStatusFlags chainError)
    {
        return (sslPolicyErrors == SslPolicyErrors.None) && (chainError == X509ChainStatusFlags.NoError);
    }

    protected virtual bool EqualsThumbprint(string thumbprint)
    {
        return _thumbprint.Equals(thumbprint, StringComparison.OrdinalIgnoreCase);
    }
}
