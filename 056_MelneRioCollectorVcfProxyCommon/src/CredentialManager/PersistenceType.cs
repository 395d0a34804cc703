namespace MelneRio.Collector.Vcf.Proxy.Common.CredentialManager;

/// <summary>
/// How long the credential store keeps a credential (CRED_PERSIST_*); callers name the local one both ways.
/// </summary>
public enum PersistenceType : uint
{
    Session = 1,
    LocalMachine = 2,
    Enterprise = 3,
    LocalComputer = LocalMachine
}
