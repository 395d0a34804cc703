/*
 * Binds the generic file lookup to handshake tokens by supplying an AgentHandshakeTokenFileReader
 * for the found path.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Service.Configuration.Init;

internal class HandshakeTokenConfigProvider : AbstractAgentInitialConfigProviderFromFile<HandshakeToken>
{
    private readonly ILogger _logger;

    public HandshakeTokenConfigProvider(string workingDirectory, string fileName, ILogger logger)
        : base(workingDirectory, fileName, logger)
    {
        _logger = logger;
    }

    protected override InitializationConfigFileReader<HandshakeToken> GetConfigReader(string fullPath)
    {
        // A new reader is created for each lookup that finds the file.
        return new AgentHandshakeTokenFileReader(fullPath, _logger);
    }
}
