/*
 * Key usages and extended key usages a certificate can be given. Names ending in Eku are the
 * extended ones.
 */
namespace MelneRio.Agent.Security.Certificates.X509Extensions;

public enum EX509KeyUsage
{
    ClientAuthenticationEku,
    ServerAuthenticationEku,
    DigitalSignatureKu,
    CrlSign,
    KeyCertSign,
    KeyEnciphermentKu,
    DataEnciphermentKu
}
