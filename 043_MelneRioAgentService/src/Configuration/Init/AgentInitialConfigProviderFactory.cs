/*
 * Hands out the two initialization-file providers, the setup config and the handshake token, bound
 * to one working directory. Both use fixed file names. Unless a directory is supplied, that
 * directory is the folder containing the executing assembly.
 */
using System.Reflection;
using System.IO;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Service.Configuration.Init;

internal class AgentInitialConfigProviderFactory : IAgentInitialConfigProviderFactory
{
    /// <summary>
    /// Computed once per process from the assembly location. The null-forgiving operator assumes
    /// the location has a parent directory.
    /// </summary>
    private static readonly string DefaultWorkingDirectory =
        Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!;

    private readonly string _workingDirectory;
    private readonly ILogger<AgentInitialConfigProviderFactory> _logger;

    public AgentInitialConfigProviderFactory(string workingDirectory, ILogger<AgentInitialConfigProviderFactory> logger)
    {
        _workingDirectory = workingDirectory;
        _logger = logger;
    }

    public AgentInitialConfigProviderFactory(ILogger<AgentInitialConfigProviderFactory> logger)
        : this(DefaultWorkingDirectory, logger)
    {
    }

    public IAgentInitialConfigProvider<AgentSetupConfig> GetSetupConfigProvider()
    {
        // Each call returns a new provider. No provider is cached.
        return new AgentSetupConfigProvider(_workingDirectory, "agent_setup.json", _logger);
    }

    public IAgentInitialConfigProvider<HandshakeToken> GetHandshakeTokenProvider()
    {
        // The token provider looks for its own fixed file name, separate from the setup file.
        return new HandshakeTokenConfigProvider(_workingDirectory, "auth_config.json", _logger);
    }
}
