/*
 * Hosted service that starts the satellite-to-agent client and publishes the runtime service
 * contract over it as a singleton, but only when the connection is enabled in configuration.
 * StartAsync builds the client options from the bound configuration, so the agent port must be set
 * whenever the connection is enabled. StopAsync stops the client.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.VbrRuntimeService.Interface;
using Cyleno.SPP.Communication;
using Cyleno.SPP.Communication.Messages;
using Cyleno.SPP.Communication.Security;
using Cyleno.SPP.Communication.Session;

namespace MelneRio.Agent.VbrRuntimeService;

public class BackgroundService : IHostedService
{
	private readonly ISatelliteToAgentClient                      _satelliteToAgentClient;
	private readonly IOptions<VbrRuntimeServiceConfig>            _options;
	private readonly IVbrRuntimeServiceContract                   _vbrRuntimeServiceContract;
	private readonly ILogger<BackgroundService>                   _logger;

	public BackgroundService(ISatelliteToAgentClient satelliteToAgentClient,
	                         IOptions<VbrRuntimeServiceConfig> options,
	                         IVbrRuntimeServiceContract vbrRuntimeServiceContract,
	                         ILogger<BackgroundService> logger)
	{
		_satelliteToAgentClient  = satelliteToAgentClient;
		_options                 = options;
		_vbrRuntimeServiceContract   = vbrRuntimeServiceContract;
		_logger                  = logger;
	}

	private VbrRuntimeServiceConfig Config => _options.Value;

	public async Task StartAsync(CancellationToken cancel)
	{
		using var logOp = _logger.Operation();

		// When the connection is disabled, the client is never started, but StopAsync still calls
		// the client's StopAsync.
		if (!Config.Connection.Enable)
			return;

		// AgentPort is the only field checked here: a null port throws InvalidOperationException
		// and so fails host startup. The other settings pass to the client unchanged.
		var connectionOpts = new SatelliteToAgentClientConfig
		{
			AgentId                 = Config.AgentId,
			SatelliteType           = Config.SatelliteType,
			AgentPort               = Config.Connection.AgentPort ?? throw new InvalidOperationException("Agent port is null in Config.SatelliteConnection"),
			ReconnectDelay          = Config.Connection.ReconnectDelay,
			ForceReconnectOnStart   = Config.Connection.ForceReconnectOnStart,
			ClientTags              = Config.Connection.ClientTags,
			PeerId                  = Config.Connection.PeerId
		};

		await _satelliteToAgentClient.StartAsync(connectionOpts, c =>
		{
			// Remote callers get the one contract instance registered in the container, not a new
			// object per call.
			c.PublishSingleton(_vbrRuntimeServiceContract);
		}, cancel);
	}

	public async Task StopAsync(CancellationToken cancel)
	{
		using var logOp = _logger.Operation();
		await _satelliteToAgentClient.StopAsync(cancel);
	}
}
