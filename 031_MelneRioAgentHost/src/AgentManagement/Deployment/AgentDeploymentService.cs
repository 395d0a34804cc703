/*
 * Runs a periodic agents update on a timer. The constructor creates the timer disarmed, StartAsync
 * arms it with the configured check interval in minutes as both first delay and period, and
 * StopAsync disposes it. Each tick calls the deployment manager's StartAgentsUpdate on a
 * thread-pool thread and records the outcome in a debug-level logging operation.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Host.AgentManagement.Deployment;

internal class AgentDeploymentService : IAgentDeploymentService
{
    private readonly ILogger _logger;
    private readonly IAgentDeploymentManager _agentDeploymentManager;
    private readonly IDeploymentConfigProvider _deploymentConfigProvider;
    private readonly Timer _timer;

    public AgentDeploymentService(
        IAgentDeploymentManager agentDeploymentManager,
        IDeploymentConfigProvider deploymentConfigProvider,
        ILogger<AgentDeploymentService> logger)
    {
        _logger = logger;
        _agentDeploymentManager = agentDeploymentManager;
        _deploymentConfigProvider = deploymentConfigProvider;

        // Infinite due time and period keep the callback from firing before StartAsync is called.
        _timer = new Timer(UpdateAgents, null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
    }

    public async Task StartAsync()
    {
        var timerInterval = TimeSpan.FromMinutes(_deploymentConfigProvider.GetAgentDeploymentConfig().AgentUpdateRequiredCheckIntervalMinutes);

        // A configured value of 30 gives a first tick after 30 minutes and then one every 30
        // minutes.
        _timer.Change(timerInterval, timerInterval);
    }

    public async Task StopAsync()
    {
        // A disposed timer cannot be re-armed, so the service cannot be started again after this.
        await _timer.DisposeAsync();
    }

    private void UpdateAgents(object state)
    {
        using var operation = _logger.Operation(logLevel: LogLevel.Debug);
        try
        {
            _agentDeploymentManager.StartAgentsUpdate();
            operation.SetSuccessResult("success");
        }
        catch (Exception ex)
        {
            // Catching here keeps the exception from escaping the timer callback, where an
            // unhandled exception would end the process; the next tick still runs.
            _logger.LogError(ex, "Failed to run agents update. {Error}", ex.Message);
            operation.SetErrorResult(ex);
        }
    }

}
