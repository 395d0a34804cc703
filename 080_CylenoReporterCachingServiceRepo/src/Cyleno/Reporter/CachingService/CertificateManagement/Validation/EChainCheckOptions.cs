namespace Cyleno.Reporter.CachingService.CertificateManagement.Validation;

/// <summary>
/// Checks DefaultCertificateChainChecker applies to a certificate that is not pinned by thumbprint.
/// </summary>
[Flags]
public enum EChainCheckOptions
{
    None = 0,
    /// <summary>The chain must end in a root CA the machine trusts.</summary>
    CheckCaTrust = 1,
    /// <summary>No element of the built chain may carry an error status.</summary>
    CheckChainState = 2,
    /// <summary>The TLS layer must report no chain errors.</summary>
    CheckChainErrors = 4,
}
