/*
 * Decides whether a signing certificate is acceptable by building its X509 chain and locating the
 * root that issued it. ValidateVertificate builds the chain through CheckChain, copies the chain
 * minus the leaf with GetChainArray, then follows issuer names through GetRootFromChain up to the
 * root. The certificate passes only if the chain check succeeds and that root's thumbprint appears
 * in SecurityConstants.RootCAThumbprints; otherwise an exception naming the certificate thumbprint
 * is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Deployment.Service
{
    public static class CertificateValidator
    {
        internal static void ValidateVertificate(X509Certificate2 certificate, int revocationOffline,
            ILogger log)
        {
            var certificateChain = new X509Chain();
            // Revocation is looked up offline for every chain element, and NoFlag leaves no chain
            // error relaxed.
            certificateChain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
            certificateChain.ChainPolicy.RevocationMode = X509RevocationMode.Offline;
            certificateChain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
            certificateChain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
            var allowedLocalChek = revocationOffline == 1;
            var chainResult = CheckChain(certificate, certificateChain, log);
            var result = chainResult;

            var chain = GetChainArray(certificateChain, certificate);
            var rootCertificate = GetRootFromChain(certificate.IssuerName.Name, chain, log);
            // The comparison ignores case because the thumbprint list mixes lower- and upper-case
            // entries. A null root, meaning no issuer path was found, fails every comparison.
            var isValid = SecurityConstants.RootCAThumbprints.Any(caTh =>
                !string.IsNullOrEmpty(rootCertificate?.Thumbprint) &&
                caTh.Equals(rootCertificate.Thumbprint, StringComparison.InvariantCultureIgnoreCase));

            if (!isValid || !result)
            {
                throw new Exception(string.Format("Certificate {0} not valid",certificate.Thumbprint));
            }
        }

        /// <summary>
        /// Returns true when the chain builds, or when every reported status is only
        /// RevocationStatusUnknown or OfflineRevocation. For example, {OfflineRevocation} gives
        /// true while {UntrustedRoot, OfflineRevocation} gives false. Each status is logged.
        /// </summary>
        private static bool CheckChain(X509Certificate2 certificate, X509Chain certificateChain, ILogger log)
        {
            var chainValid = certificateChain.Build(certificate);
            var flagCheck = true;

            if (!chainValid)
            {
                foreach (var chainStatus in certificateChain.ChainStatus)
                {
                    log.LogInformation(string.Format("{0} = {1}", chainStatus.Status, chainStatus.StatusInformation));

                    switch (chainStatus.Status)
                        {
                            case X509ChainStatusFlags.RevocationStatusUnknown:
                            case X509ChainStatusFlags.OfflineRevocation:
                                // continue moves on to the next status, so these two flags alone
                                // never reject the chain.
                                continue;
                            default:
                                flagCheck = false;
                                break;
                        }
                    }
                }

            log.LogInformation(string.Format("chainValid {0} flagCheck {1}", chainValid, flagCheck));

            return chainValid || flagCheck;
        }

        /// <summary>
        /// Collects the chain elements except the leaf itself, matched by an exact case-sensitive
        /// thumbprint comparison, so the root search sees only issuer certificates.
        /// </summary>
        private static List<X509Certificate2> GetChainArray(X509Chain certificateChain,
            X509Certificate2 certificate)
        {
            var result = new List<X509Certificate2>();
            var chainEnumerator = certificateChain.ChainElements.GetEnumerator();
            while (chainEnumerator.MoveNext())
            {
                var element = chainEnumerator.Current;
                var elementThumbprint = element?.Certificate?.Thumbprint;
                if (element != null && !string.IsNullOrEmpty(elementThumbprint) &&
                    !elementThumbprint.Equals( certificate.Thumbprint))
                {
                    result.Add(element.Certificate);
                }
            }

            return result;
        }

        private static X509Certificate2 GetRootFromChain(string issuerName, List<X509Certificate2> chain,ILogger log)
        {
            var chain2 = new List<X509Certificate2>(chain);
            log.LogDebug("issuerName "+issuerName);
            foreach (var elem in chain)
            {
                var subjectName = elem?.SubjectName?.Name;
                log.LogDebug("issuerName " + issuerName+" | subjectName "+subjectName);
                if (!string.IsNullOrEmpty(subjectName) &&
                    subjectName.Equals(issuerName, StringComparison.OrdinalIgnoreCase))
                {
                    chain2.Remove(elem);
                    if (chain2.Count == 0)
                    {
                        log.LogDebug(elem.ToString());
                        return elem;
                    }

                    return GetRootFromChain(elem.Issuer, chain2,log);
                }
            }

            return null;
        }
    }
}
