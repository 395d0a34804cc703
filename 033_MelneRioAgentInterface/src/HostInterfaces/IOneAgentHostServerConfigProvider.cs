/*
 * Returns the host server config and replaces its certificate thumbprint.
 */
namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IOneAgentHostServerConfigProvider
{
    OneAgentHostServerConfig GetConfig();
    void UpdateCertificateThumbprint(string certificateThumbprint);
}
