/*
 * Reads the agent setup file as JSON into an AgentSetupConfig, using System.Text.Json with default
 * options.
 */
using System;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Service.Configuration.Init;

internal class AgentSetupConfigFileReader : InitializationConfigFileReader<AgentSetupConfig>
{
    public AgentSetupConfigFileReader(string jsonConfigFileName, ILogger logger) : base(jsonConfigFileName, logger)
    {
    }

    protected override Task<AgentSetupConfig> DeserializeFileContent(string fileContent, CancellationToken cancellationToken)
    {
        return Task.FromResult(
            JsonSerializer.Deserialize<AgentSetupConfig>(fileContent) ??
            throw new Exception("Failed to install the Cyleno Analytics service. Configuration file is corrupted. If the issue persists, contact the technical support team."));
    }
}
