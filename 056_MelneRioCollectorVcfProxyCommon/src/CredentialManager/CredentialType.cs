namespace MelneRio.Collector.Vcf.Proxy.Common.CredentialManager;

/// <summary>
/// The credential store's credential types (CRED_TYPE_*), passed to it as numbers.
/// </summary>
public enum CredentialType : uint
{
    Generic = 1,
    DomainPassword = 2,
    DomainCertificate = 3,
    DomainVisiblePassword = 4
}
