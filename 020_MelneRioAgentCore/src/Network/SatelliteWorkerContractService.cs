/*
 * Implements the worker contract the agent calls on this satellite. It reports the satellite's
 * status, forwards work-mode changes to the injected observers, and stops the host on request. The
 * ContractHost attribute marks it for singleton activation, matching the single instance the
 * connector publishes.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Models;
using MelneRio.Enums;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.Core.Network;

[ContractHost(ActivationMode = TypeActivationMode.Singleton)]
public class SatelliteWorkerContractService : ISatelliteWorkerContract
{
    private readonly IEnumerable<IAgentWorkModeObserver> _agentWorkModeObservers;

    private readonly IOptionsMonitor<SatelliteConfig> _options;

    private readonly ILogger<SatelliteWorkerContractService> _logger;

    private readonly IHost _host;

    public SatelliteWorkerContractService(
        IHost host, 
        IEnumerable<IAgentWorkModeObserver> agentWorkModeObservers,
        IOptionsMonitor<SatelliteConfig> options,
        ILogger<SatelliteWorkerContractService> logger)
    {
        _host = host;
        _agentWorkModeObservers = agentWorkModeObservers;
        _options = options;
        _logger = logger;
    }

    /// <summary>
    /// Returns at once while the host stops on a background task whose faults are logged, so the
    /// caller's request completes before shutdown proceeds.
    /// </summary>
    public void Complete()
    {
        using var logOp = _logger.Operation();

        Task.Run(async () => await _host.StopAsync()).LogFault(_logger);
    }

    public SatelliteStatusInfo GetStatusInfo()
    {
        using var logOp = _logger.Operation(logLevel: LogLevel.Trace);
        try
        {
            // SatelliteId is read from the options monitor's current value on each call, so
            // updated configuration shows in the next status.
            var statusInfo = new SatelliteStatusInfo
            {
                Status = SatelliteStatus.Active,
                SatelliteId = _options.CurrentValue.SatelliteId,
                Version = OneAgentConstants.ExecutingAssemblyFileVersion
            };

            logOp.SetSuccessResult(statusInfo.ToJsonLineSafe());
            return statusInfo;
        }
        catch (Exception exception)
        {
            // Errors are not thrown to the caller. They come back as a Failed status carrying the
            // full exception message.
            logOp.SetErrorResult(exception);

            return new SatelliteStatusInfo
            {
                Status = SatelliteStatus.Failed,
                StatusInfo = exception.GetFullMessage(true)
            };
        }
    }

    public void ChangeWorkMode(AgentWorkMode agentWorkMode)
    {
        using var logOp = _logger.Operation($"AgentWorkMode: {agentWorkMode}", logLevel: LogLevel.Trace);
        try
        {
            // If an observer throws, the remaining observers are skipped, and the error is logged
            // and rethrown to the caller.
            foreach (var observer in _agentWorkModeObservers)
            {
                observer.OnAgentWorkModeChanged(agentWorkMode);
            }
        }
        catch (Exception exception)
        {
            logOp.SetErrorResult(exception);

            throw;
        }
    }
}
