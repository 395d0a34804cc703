using Microsoft.Extensions.Logging;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Satellites.SatelliteServiceRunner;

public partial class SatelliteHostServer
{
    /// <summary>
    /// Runs for each process that connects to the satellites' port and logs it with the tags it sent (agent id,
    /// satellite type, peer id); the satellite itself registers afterwards through the agent contract.
    /// </summary>
    private void OnPerformHandshake(Stream stream, ChannelEndPoint channel)
    {
        var tags = channel.Tags ?? new Dictionary<string, string>();
        _logger.Information($"Client connected. ChannelId:{channel.ChannelId} " +
                            $"Tags:{string.Join(", ", tags.Select(t => $"{t.Key}={t.Value}"))} {channel.RemoteEndpoint}");
    }
}
