/*
 * Checks a certificate's chain and returns the resulting status flags.
 */
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.Agent.Security.Certificates.Validation;

public interface IChainChecker
{
    X509ChainStatusFlags IsValidChain(X509Certificate2 cert);
}
