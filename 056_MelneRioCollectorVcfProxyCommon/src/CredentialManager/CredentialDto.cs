/*
 * Carries one stored credential's user name, target, secret text, type and persistence scope,
 * defaulting to a generic, machine-wide credential.
 */
namespace MelneRio.Collector.Vcf.Proxy.Common.CredentialManager;

public record CredentialDto(
    string UserName,
    string TargetName,
    string Secret,
    CredentialType CredentialType = CredentialType.Generic,
    PersistenceType PersistenceType = PersistenceType.LocalMachine);
