/*
 * Reconnect policy that returns the same delay for every retry number. ReconnectManager uses it
 * while the last connection error is a SocketException.
 */
using Microsoft.Extensions.Logging;
using System;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core.Network.Reconnect;

internal class ConstantDelayReconnectWorkflowBehavior(TimeSpan delay, ILogger logger)
    : IReconnectWorkflowBehavior
{
    private readonly TimeSpan _delay = delay;
    private readonly ILogger _logger = logger;

    public TimeSpan GetNextConnectDelay(int currentRetry) => _delay;
}
