/*
 * Hosts the remedy service on the satellite link. On start, when the connection is enabled in
 * options, it copies the agent and connection settings into a client config and starts the
 * satellite-to-agent client, publishing the injected IRemedyService as a singleton so the agent
 * side can call it. On stop it stops that client. Both methods run inside a logger operation scope
 * that is disposed when the method returns.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.RemedyService.Interface;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.RemedyService;

public class BackgroundService : IHostedService
{
    private readonly ISatelliteToAgentClient satelliteToAgentClient;
    private readonly IOptions<RemedyServiceConfig> config;
    private readonly IRemedyService remedyService;
    private ILogger<BackgroundService> logger;

    public BackgroundService(ISatelliteToAgentClient satelliteToAgentClient,
        IOptions<RemedyServiceConfig> config, IRemedyService remedyService, ILogger<BackgroundService> logger)
    {
        this.satelliteToAgentClient = satelliteToAgentClient;
        this.config = config;
        this.remedyService = remedyService;
        this.logger = logger;
    }

    private RemedyServiceConfig Config => config.Value;

    public async Task StartAsync(CancellationToken cancel)
    {
        using var logOp = logger.Operation();
        // When the connection is disabled, the method returns at once and the client is never
        // started.
        if (Config.Connection.Enable)
        {
            var clientConfig = new SatelliteToAgentClientConfig
            {
                AgentId = Config.AgentId,
                SatelliteType = Config.SatelliteType,
                AgentPort = Config.Connection.AgentPort ??
                            throw new InvalidOperationException(
                                $"Agent port is null in {nameof(Config)}.SatelliteConnection"),
                ReconnectDelay = Config.Connection.ReconnectDelay,
                ForceReconnectOnStart = Config.Connection.ForceReconnectOnStart,
                ClientTags = Config.Connection.ClientTags,
                PeerId = Config.Connection.PeerId
            };
            await satelliteToAgentClient.StartAsync(clientConfig,
                c => c.PublishSingleton(remedyService), cancel);
        }
    }

    public async Task StopAsync(CancellationToken cancel)
    {
        using var logOp = logger.Operation();
        await satelliteToAgentClient.StopAsync(cancel);
    }
}
