/*
 * Default company and certificate friendly-name strings, used by the root, agent and encryption
 * generator settings when no other values are supplied.
 */
namespace MelneRio.Agent.Security.Certificates.Generators;

internal static class CertificateConstants
{
    internal const string DefaultCompanyName = "Cyleno Software";
    internal const string DefaultRootCertificateFriendlyName = "Cyleno ONE security certificate";
    internal const string DefaultAgentCertificateFriendlyName = "Cyleno Analytics service security certificate";
    internal const string DefaultDatabaseEncryptionCertificateFriendlyName = "Cyleno Analytics service self-signed database encryption certificate";
}
