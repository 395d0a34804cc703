/*
 * Binds the generic file lookup to the setup config type by supplying an
 * AgentSetupConfigFileReader for the found path.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace MelneRio.Agent.Service.Configuration.Init;

internal class AgentSetupConfigProvider : AbstractAgentInitialConfigProviderFromFile<AgentSetupConfig>
{
    private readonly ILogger _logger;

    public AgentSetupConfigProvider(string workingDirectory, string fileName, ILogger logger)
        : base(workingDirectory, fileName, logger)
    {
        // Kept so the reader created below logs through the same logger as this provider.
        _logger = logger;
    }

    protected override InitializationConfigFileReader<AgentSetupConfig> GetConfigReader(string fullPath)
    {
        return new AgentSetupConfigFileReader(fullPath, _logger);
    }
}
