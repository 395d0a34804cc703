/*
 * Exposes the configured deployment folder as the root directory used by deployment scenarios.
 */
using Microsoft.Extensions.Options;
using MelneRio.Agent.Deployment.Scenarios.Interfaces;

namespace MelneRio.Agent.AgentUpdaterService.Config;

internal class RootDeploymentDirectoryProvider : IRootDirectoryProvider
{
    private readonly IOptions<AgentUpdaterServiceConfig> _options;

    public RootDeploymentDirectoryProvider(IOptions<AgentUpdaterServiceConfig> options)
    {
        _options = options;
    }

    public string GetRootDirectory()
    {
        // Options are read on each call, and the path's ToString form is returned.
        return _options.Value.DeploymentFolder.ToString();
    }
}
