/*
 * Provides peer ids inside a satellite process. The agent id is read from the current
 * SatelliteConfig, and a satellite peer id received from outside can be written into that config
 * and saved.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Configuration;
using MelneRio.Logging.Extensions;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Core.Network;

public class SatellitePeerIdProvider : NetworkPeerIdProvider
{
    private readonly ILogger<SatellitePeerIdProvider> _logger;
    private readonly IOptionsMonitor<SatelliteConfig> _options;
    private readonly IAgentConfigurationManager _configManager;
    
    public SatellitePeerIdProvider(
        IOptionsMonitor<SatelliteConfig> options,
        IAgentConfigurationManager configManager,
        ILogger<SatellitePeerIdProvider> logger)
    {
        _logger = logger;
        _options = options;
        _configManager = configManager;
    }

    public override async Task<NetworkPierId> GetSatellitePeerIdAsync(SatelliteType satelliteType, CancellationToken cancellationToken)
    {
        // This override only awaits the base implementation, so the result is the same agent id
        // combined with the satellite type.
        return await base.GetSatellitePeerIdAsync(satelliteType, cancellationToken);
    }

    public void UpdateSatellitePeerId(NetworkPierId satellitePeerId)
    {
        using var op = _logger.Operation(satellitePeerId.Value);
        
        var config = _options.CurrentValue;
        // The PeerId is set on the object returned by CurrentValue before SaveConfig runs, so if
        // saving throws, the change remains on that object.
        config.Connection.PeerId = satellitePeerId;
        _configManager.SaveConfig(config);
    }

    protected override Task<AgentId> GetAgentId(CancellationToken cancellationToken)
    {
        // Completes synchronously and reads CurrentValue on every call, so a reloaded config
        // changes the returned agent id.
        return Task.FromResult(_options.CurrentValue.AgentId);
    }
}
