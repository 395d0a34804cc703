using Microsoft.Extensions.Configuration;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Shell;

/// <summary>
/// The host server's settings (port, root certificate thumbprint, database, heartbeat) from the "AgentHostServer"
/// section of the host's configuration. A root certificate the host makes while running takes the place of the
/// configured thumbprint for the life of the shell.
/// </summary>
internal class ShellAgentHostServerConfigProvider : IOneAgentHostServerConfigProvider
{
    public const string SectionName = "AgentHostServer";

    private readonly IAgentConfigurationManager _configuration;
    private string? _certificateThumbprint;

    public ShellAgentHostServerConfigProvider(IAgentConfigurationManager configuration)
    {
        _configuration = configuration;
    }

    public OneAgentHostServerConfig GetConfig()
    {
        var config = _configuration.GetSection(SectionName).Get<OneAgentHostServerConfig>() ?? new OneAgentHostServerConfig();
        config.CertificateThumbprint = _certificateThumbprint ?? config.CertificateThumbprint;
        return config;
    }

    public void UpdateCertificateThumbprint(string certificateThumbprint)
    {
        _certificateThumbprint = certificateThumbprint;
    }
}
