/*
 * Builds the system chain for a certificate with online revocation checking and reduces the
 * resulting chain statuses to a single flag. Only four statuses are considered: revoked, partial
 * chain, offline revocation and unknown revocation status, and each can be waived by its Skip flag
 * in the options. The first status in ChainStatus that is watched and not waived is returned.
 * Anything else, including statuses outside those four, yields NoError.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Certificates.X509Extensions;
using MelneRio.Agent.Security.Certificates.X509Extensions.X509AlternativeName;

namespace MelneRio.Agent.Security.Certificates.Validation;

public class DefaultCertificateChainChecker : IChainChecker
{
    private readonly EChainCheckOptions _chainOption;
    private readonly ILogger _logger;

    public DefaultCertificateChainChecker(ILogger logger, EChainCheckOptions chainOption)
    {
        _chainOption = chainOption;
        _logger = logger;
    }

    public X509ChainStatusFlags IsValidChain(X509Certificate2 cert)
    {
        var erForFalse = X509ChainStatusFlags.NoError;

        // Uses the machine context, checks revocation for every element and fetches it online,
        // with URL retrieval limited to 10 seconds.
        var chain = new X509Chain(true)
        {
            ChainPolicy =
            {
                RevocationFlag = X509RevocationFlag.EntireChain,
                RevocationMode = X509RevocationMode.Online,
                UrlRetrievalTimeout = new TimeSpan(0, 0, 10)
            }
        };

        // The Build result is only logged; the returned flag depends only on the statuses examined
        // below.
        var isValid = chain.Build(cert);

        _logger.LogInformation($@"EChainCheckOptions: {_chainOption}. IsValid: {isValid}");

        foreach (var status in chain.ChainStatus)
        {
            _logger.LogInformation($"ChainStatus: {status.Status}, StatusInformation: {status.StatusInformation}");

            // Example: statuses RevocationStatusUnknown then OfflineRevocation, with
            // SkipRevocationStatusUnknown set. The first is waived, the loop continues, and
            // OfflineRevocation is returned.
            switch (status.Status)
            {
                case X509ChainStatusFlags.Revoked:
                    if (!_chainOption.HasFlag(EChainCheckOptions.SkipRevocation))
                        return X509ChainStatusFlags.Revoked;
                    break;

                case X509ChainStatusFlags.PartialChain:
                    if (!_chainOption.HasFlag(EChainCheckOptions.SkipPartialChain))
                        return X509ChainStatusFlags.PartialChain;
                    break;

                case X509ChainStatusFlags.OfflineRevocation:
                    if (!_chainOption.HasFlag(EChainCheckOptions.SkipOfflineRevocation))
                        return X509ChainStatusFlags.OfflineRevocation;
                    break;

                case X509ChainStatusFlags.RevocationStatusUnknown:
                    if (!_chainOption.HasFlag(EChainCheckOptions.SkipRevocationStatusUnknown))
                        return X509ChainStatusFlags.RevocationStatusUnknown;
                    break;

                default:
                    break;
            }
        }

        return erForFalse;
    }
}
