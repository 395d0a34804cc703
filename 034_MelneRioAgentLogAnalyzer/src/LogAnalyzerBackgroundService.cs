using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.LogAnalyzer.Core;
using MelneRio.Agent.LogAnalyzer.Core.Processing;
using MelneRio.Agent.LogAnalyzer.Interface;
using MelneRio.Agent.LogAnalyzer.Interface.Types;
using MelneRio.Agent.LogAnalyzer.Scheduler;

namespace MelneRio.Agent.LogAnalyzer;

/// <summary>
/// Starts the satellite's work: loads the signatures, starts the job scheduler and connects to the agent,
/// publishing the analyzer's contracts on that connection; stops them in reverse order.
/// </summary>
public class LogAnalyzerBackgroundService : IHostedService
{
    private readonly ISatelliteToAgentClient _satelliteToAgentClient;
    private readonly IOptions<LogAnalyzerSatelliteConfig> _config;
    private readonly IOptions<LogAnalyzerCoreSettings> _settings;
    private readonly JobScheduler _jobScheduler;
    private readonly LogAnalyzerServiceController _controller;
    private readonly ILogAnalyzerContract _contract;
    private readonly ILogAnalyzerMasterContract _masterContract;
    private readonly ILogAnalyzerWorkerContract _workerContract;
    private readonly ILogger<LogAnalyzerBackgroundService> _logger;

    public LogAnalyzerBackgroundService(ISatelliteToAgentClient satelliteToAgentClient, IOptions<LogAnalyzerSatelliteConfig> config,
        IOptions<LogAnalyzerCoreSettings> settings, JobScheduler jobScheduler, LogAnalyzerServiceController controller,
        ILogAnalyzerContract contract, ILogAnalyzerMasterContract masterContract, ILogAnalyzerWorkerContract workerContract,
        ILogger<LogAnalyzerBackgroundService> logger)
    {
        _satelliteToAgentClient = satelliteToAgentClient;
        _config = config;
        _settings = settings;
        _jobScheduler = jobScheduler;
        _controller = controller;
        _contract = contract;
        _masterContract = masterContract;
        _workerContract = workerContract;
        _logger = logger;
    }

    public async Task StartAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();

        // Applied before the signatures are loaded and the scheduler is started.
        RegistryConfig.Apply(_settings.Value);
        // A null folder means the application's base directory. An absolute folder replaces that
        // directory.
        var folder = Path.Combine(AppContext.BaseDirectory, _settings.Value.SignaturesFolder ?? string.Empty);
        var loaded = SignaturesLoader.Instance.Load(folder);
        // Finding no signatures only sets a Warning status. Start-up goes on.
        _controller.SetStatus(loaded > 0 ? LogAnalyzerStatus.Healthy : LogAnalyzerStatus.Warning,
            loaded > 0 ? $"{loaded} signatures loaded" : $"No signatures in '{folder}'");

        // Started before the connection, so the contracts published on it find a running
        // scheduler.
        _jobScheduler.OnServiceStart();

        var config = _config.Value;
        // With the connection disabled, no contracts are published, but the scheduler still runs.
        if (config.Connection.Enable)
        {
            await _satelliteToAgentClient.StartAsync(new SatelliteToAgentClientConfig
            {
                AgentId = config.AgentId,
                SatelliteType = config.SatelliteType,
                AgentPort = config.Connection.AgentPort ?? throw new InvalidOperationException("Agent port is null in the satellite's Connection"),
                ReconnectDelay = config.Connection.ReconnectDelay,
                ForceReconnectOnStart = config.Connection.ForceReconnectOnStart,
                ClientTags = config.Connection.ClientTags,
                PeerId = config.Connection.PeerId
            }, host =>
            {
                host.PublishSingleton(_contract);
                host.PublishSingleton(_masterContract);
                host.PublishSingleton(_workerContract);
            }, cancel);
        }

        logOp.SetSuccessResult(_controller.StatusText);
    }

    public async Task StopAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();
        // Stopped in reverse order: the connection goes first, then the scheduler. StopAsync calls
        // the client even when the connection was never enabled.
        await _satelliteToAgentClient.StopAsync(cancel);
        _jobScheduler.OnServiceStop();
    }
}
