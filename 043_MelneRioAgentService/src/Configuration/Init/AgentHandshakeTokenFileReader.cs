/*
 * Reads a handshake token file, decoding its whole text content with
 * HandshakeToken.FromEncodedString.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Service.Configuration.Init;

internal class AgentHandshakeTokenFileReader : InitializationConfigFileReader<HandshakeToken>
{
    public AgentHandshakeTokenFileReader(string jsonConfigFileName, ILogger logger) : base(jsonConfigFileName, logger)
    {
    }

    protected override Task<HandshakeToken> DeserializeFileContent(string fileContent, CancellationToken cancellationToken)
    {
        // The entire file text, including any whitespace, is passed to the decoder unchanged.
        return Task.FromResult(HandshakeToken.FromEncodedString(fileContent));
    }
}
