/*
 * Runs as the host's background service, starting the agent's components in a fixed order and
 * restarting them when the monitored VBR high-availability state changes. ExecuteAsync and
 * StopAsync each take the same one-slot semaphore before running StartServicesAsync or
 * StopServicesAsync, so a start and a stop never overlap. The products monitor is started every
 * time; the network connection, pier status sender, heartbeat sender and satellites are started
 * only when VBR high availability is off. Product-change events from the monitor lead to a
 * stop-then-start restart, and satellite status changes prompt an immediate heartbeat.
 */
using System;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Products;
using MelneRio.Agent.Service.Services;
#pragma warning disable CS4014

namespace MelneRio.Agent.Service;

public class AgentMainService : BackgroundService, IAgentMainService
{
    /// <summary>
    /// One-slot gate shared by ExecuteAsync and StopAsync. RestartAsync does not take it.
    /// </summary>
    private readonly SemaphoreSlim _semaphore = new(1);

    private readonly IAgentNetworkConnection _agentNetworkConnection;
    private readonly ISatellitesRunnerManager _satellitesRunnerManager;
    private readonly NetworkPierStatusSender _networkPierStatusSender;
    private readonly IAgentHeartbeatSendingService _heartbeatSending;
    private readonly IProductsMonitoringService _productsMonitor;
    private readonly IHostApplicationLifetime _applicationLifetime;
    private readonly IOptions<OneAgentConfig> _options;
    private readonly ILogger<AgentMainService> _logger;

    public AgentMainService(
        IAgentNetworkConnection agentNetworkConnection,
        ISatellitesRunnerManager satellitesRunnerManager,
        NetworkPierStatusSender networkPierStatusSender,
        IAgentHeartbeatSendingService heartbeatSending,
        IProductsMonitoringService productsMonitor,
        IHostApplicationLifetime applicationLifetime,
        IOptions<OneAgentConfig> options,
        ILogger<AgentMainService> logger)
    {
        _agentNetworkConnection = agentNetworkConnection;
        _satellitesRunnerManager = satellitesRunnerManager;
        _networkPierStatusSender = networkPierStatusSender;
        _heartbeatSending = heartbeatSending;
        _productsMonitor = productsMonitor;
        _applicationLifetime = applicationLifetime;
        _options = options;
        _logger = logger;

        // The subscription is made at construction, so change events raised after the monitor
        // starts reach IsRestartNeeded.
        _productsMonitor.MonitoredProductsChanged += OnMonitoredProductsChanged;
        // Each satellite status change asks for a heartbeat right away. Failures are logged as
        // warnings so they do not propagate into the code that raised the event.
        satellitesRunnerManager.OnSatelliteStatusChangeEvent += (inst, args) =>
        {
            try
            {
                heartbeatSending.TriggerSend();
            }
            catch (Exception e)
            {
                _logger.Warning($"Unable to trigger heartbeat send {e.GetFullMessage()}");
            }
        };
    }

    private OneAgentConfig Config => _options.Value;

    protected override async Task ExecuteAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();

        // The wait happens before the try, so the finally only releases a slot that was actually
        // acquired. Cancellation while waiting ends ExecuteAsync with that exception.
        await _semaphore.WaitAsync(cancel);

        try
        {
            await StartServicesAsync(cancel);
        }
        catch (Exception e)
        {
            _logger.FunctionError(e);
            // Cancellation is only logged. Other errors are also written to the console, and any
            // failure stops the whole host.
            if (e is not OperationCanceledException)
            {
                Console.WriteLine(e);
            }
            _applicationLifetime.StopApplication();
        }
        finally
        {
            _semaphore.Release();
        }
    }

    public override Task StartAsync(CancellationToken cancellationToken)
    {
        using var logOp = _logger.Operation();
        try
        {
            // base.StartAsync launches ExecuteAsync. Only exceptions thrown synchronously from
            // that call reach this catch.
            return base.StartAsync(cancellationToken);
        }
        catch (Exception e)
        {
            logOp.SetErrorResult(e.GetFullMessage());
            throw;
        }
    }

    public override async Task StopAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();
        try
        {
            // base.StopAsync cancels the ExecuteAsync token and waits for it first, so services
            // are stopped only after startup has finished or been abandoned.
            await base.StopAsync(cancel);
            await _semaphore.WaitAsync(cancel);
            try
            {
                await StopServicesAsync(cancel);
            }
            finally
            {
                _semaphore.Release();
            }
        }
        catch (Exception e)
        {
            logOp.SetErrorResult(e.GetFullMessage());
            throw;
        }
    }

    private async Task StartServicesAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();

        // The monitor starts first and regardless of high-availability mode, because its
        // installed-products state decides the branch below and its events drive restarts.
        await _productsMonitor.StartAsync(cancel);

        var state = await _productsMonitor.GetInstalledProductsAsync(cancel);

        // In a high-availability cluster, nothing beyond the monitor is started, yet "Started" is
        // still logged.
        if (state.Vbr.HighAvailability.HighAvailabilityEnabled)
        {
            _logger.LogWarning("High Availability VBR cluster detected. Connection to the server will not be made");
        }
        else
        {
            try
            {
                await _agentNetworkConnection.StartAsync(cancel);
            }
            catch (DeletedAgentException e)
            {
                // When the agent has been deleted, the error is recorded and the method returns
                // early. The remaining services stay unstarted and "Started" is not logged.
                logOp.SetErrorResult(e);
                return;
            }

            // Startup order is connection, then pier status sender, heartbeat, and satellites. An
            // exception at any step leaves the later ones unstarted.
            _networkPierStatusSender.Start();

            await _heartbeatSending.StartAsync(cancel);

            await _satellitesRunnerManager.StartAsync(cancel);
        }

        _logger.LogInformation("Started");
    }

    private async Task StopServicesAsync(CancellationToken cancel)
    {
        // Stops run in the order monitor, heartbeat, satellites, connection. An exception from one
        // step skips the steps after it.
        await _productsMonitor.StopAsync(cancel);
        await _heartbeatSending.StopAsync(cancel);
        await _satellitesRunnerManager.StopAsync(cancel);
        await _agentNetworkConnection.StopAsync(cancel);
    }

    private void OnMonitoredProductsChanged(object? sender, MonitoredProductsChangedEventArgs e)
    {
        if (IsRestartNeeded(e))
        {
            // The restart runs without a cancellation token. The handler does not wait for it, so
            // the event raiser returns at once.
            RestartAsync(CancellationToken.None).WaitAsync(TimeSpan.FromMinutes(5));
        }
    }

    private bool IsRestartNeeded(MonitoredProductsChangedEventArgs e)
    {
        // Restart if VBR HA role changes
        var ha = e.CurrentState.Vbr.HighAvailability.HighAvailabilityEnabled;
        // A null OldState falls back to the current value, so the first notification never
        // restarts. Example: old HA false, current true, so the restart path is taken.
        if ((e.OldState?.Vbr.HighAvailability.HighAvailabilityEnabled ?? ha) != ha)
        {
            string haState = ha ? "enabled" : "disabled";
            _logger.LogInformation($"VBR High Availability is {haState}.");
            return true;
        }

        var isPrimary = e.CurrentState.IsOnPrimaryVbr();
        // The same null fallback applies to the primary/secondary role. A role flip with HA
        // unchanged also returns true.
        if ((e.OldState?.IsOnPrimaryVbr() ?? isPrimary) != isPrimary)
        {
            string state = isPrimary ? "Primary" : "Secondary";
            _logger.LogInformation($"VBR High Availability role has changed to {state}.");

            return true;
        }

        return false;
    }

    /// <summary>
    /// All failures are caught and logged, so a failed restart does not escape the fire-and-forget
    /// call. If stopping throws, starting is not attempted.
    /// </summary>
    private async Task RestartAsync(CancellationToken cancellationToken)
    {
        _logger.LogInformation($"Restarting Cyleno Analytics services.");
        try
        {
            _logger.LogInformation("Stopping services...");
            await StopServicesAsync(cancellationToken);
            _logger.LogInformation("Stopped");

            _logger.LogInformation("Starting Cyleno Analytics services...");
            await StartServicesAsync(cancellationToken);
            _logger.LogInformation("Cyleno Analytics services has been restarted");
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to restart agent's services");
        }
    }

    private async Task<MonitoredProductsInfo> CheckVbrHaStatus(CancellationToken cancellationToken)
    {
        var state = await _productsMonitor.GetInstalledProductsAsync(cancellationToken);
        var isPrimary = state.IsOnPrimaryVbr();

        if (isPrimary)
        {
            _logger.LogInformation($"Running on a primary VBR instance.");
        }
        else
        {
            _logger.LogInformation($"Running on a secondary VBR instance, data collector's DB will be removed");

            try
            {
                await _satellitesRunnerManager.CleanUpAsync(SatelliteType.DataCollection, cancellationToken);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Failed to run data collector's clean up. {ex.Message}");
            }
        }

        return state;
    }

    async Task cp()
    {
        await _agentNetworkConnection.StopAsync(CancellationToken.None);
    }
}
