/*
 * Combinable bit flags that relax certificate chain checks. Each value is a distinct power of two,
 * and None (zero) relaxes nothing.
 */
using System;

namespace MelneRio.Agent.Security.Certificates.Validation;

[Flags]
public enum EChainCheckOptions
{
    None                      = 0,
    SkipRevocation            = 1,
    SkipPartialChain          = 2,
    SkipOfflineRevocation     = 4,
    SkipRevocationStatusUnknown = 8,
    SkipAllErrors = SkipRevocationStatusUnknown | SkipOfflineRevocation,
}
