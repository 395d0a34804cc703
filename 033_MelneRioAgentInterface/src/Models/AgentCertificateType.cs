namespace MelneRio.Agent.Interface.Models;

/// <summary>
/// Unknown is pinned to 0 so that a default value means the type has not been set.
/// </summary>
public enum AgentCertificateType
{
    Unknown = 0,
    SelfSigned,
    SelfSignedWithToken,
    SignedByRootCertificate,
    // Certificates of guest agents, which the host (031) approves at once.
    InternalGuest,
    ExternalGuest,
}
