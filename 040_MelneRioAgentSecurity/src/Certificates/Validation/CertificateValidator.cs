/*
 * Checks whether a certificate chains up to a given root, using only the certificates obtained
 * from that root as both trust anchors and intermediates.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Security.Certificates.X509Extensions;

namespace MelneRio.Agent.Security.Certificates.Validation;

internal class CertificateValidator : ICertificateValidator
{
    private readonly ILogger _logger;

    public CertificateValidator(ILogger logger)
    {
        _logger = logger;
    }

    public bool Validate(X509Certificate2 rootCert, X509Certificate2 certificate)
    {
        if (certificate == null)
        {
            throw new ArgumentNullException(nameof(certificate));
        }

        var allCerts = rootCert.GetChainCertificates();

        // The custom trust store replaces the system roots, so only the supplied set can anchor
        // the chain; revocation is not checked and no chain error is ignored.
        using var chain = new X509Chain(useMachineContext: false);
        chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
        chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
        chain.ChainPolicy.CustomTrustStore.AddRange(allCerts);
        chain.ChainPolicy.ExtraStore.AddRange(allCerts);

        bool isValid = chain.Build(certificate);

        return isValid;
    }
}
