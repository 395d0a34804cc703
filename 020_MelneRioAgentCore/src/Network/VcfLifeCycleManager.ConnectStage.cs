#nullable enable
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core.Network;

public partial class VcfLifeCycleManager
{
    /// <summary>
    /// Connects and runs the register callback, retrying until both succeed or the stopping token fires; the
    /// delay between attempts comes from the reconnect manager, told of each failure first.
    /// </summary>
    private async Task ConnectStage(ChannelConnector agentClient, CancellationToken stoppingToken)
    {
        for (var retry = 1; ; retry++)
        {
            stoppingToken.ThrowIfCancellationRequested();
            try
            {
                await agentClient.StartAsync(stoppingToken);
                _endpoint = agentClient.Endpoint;
                await OnRegisterActionAsync(agentClient, stoppingToken);
                _logger.LogInformation("Connected");
                return;
            }
            catch (Exception ex) when (!stoppingToken.IsCancellationRequested)
            {
                // The channel layer reports a connect that failed as SPPException carrying the socket error
                // inside; the reconnect manager picks its delays by that inner error.
                _reconnectManager.SetConnectionException(ex is SPPException { InnerException: { } inner } ? inner : ex);
                if (agentClient.IsRunning)
                {
                    agentClient.Stop();
                }

                var delay = _reconnectManager.GetNextConnectDelay(retry);
                _logger.LogWarning($"Connection attempt {retry} failed: {ex.GetFullMessage()}. Next attempt in {delay}");
                await Task.Delay(delay, stoppingToken);
            }
        }
    }
}
