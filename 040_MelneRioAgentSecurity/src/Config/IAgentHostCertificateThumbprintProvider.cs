/*
 * Supplies the thumbprint string that identifies the agent host's certificate.
 */
namespace MelneRio.Agent.Security.Config;

public interface IAgentHostCertificateThumbprintProvider
{
    string GetThumbprint();
}
