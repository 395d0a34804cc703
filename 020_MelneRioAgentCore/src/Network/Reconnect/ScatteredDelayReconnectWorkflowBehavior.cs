/*
 * Wraps another reconnect policy and adds a uniformly random extra delay below the scatter
 * interval to its result. The constructor throws ArgumentOutOfRangeException for a zero, negative
 * or infinite interval.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core.Network.Reconnect;

internal class ScatteredDelayReconnectWorkflowBehavior(
    IReconnectWorkflowBehavior inner, TimeSpan scatterInterval, ILogger logger) : IReconnectWorkflowBehavior
{
    private readonly IReconnectWorkflowBehavior _inner = inner;
    private readonly TimeSpan _scatterInterval = scatterInterval > TimeSpan.Zero && scatterInterval != Timeout.InfiniteTimeSpan
        ? scatterInterval
        : throw new ArgumentOutOfRangeException(nameof(scatterInterval));
    private readonly ILogger _logger = logger;

    public TimeSpan GetNextConnectDelay(int currentRetry)
    {
        using var logOp = _logger.Operation(null, LogLevel.Trace);

        var baseDelay = _inner.GetNextConnectDelay(currentRetry);
        // The upper bound is exclusive: a 10s base with 5s scatter yields at least 10s and less
        // than 15s.
        var delay = TimeSpan.FromTicks(Random.Shared.NextInt64(0L, _scatterInterval.Ticks));

        _logger.LogTrace("Reconnect delay {Delay} will be increased by {Delta}", baseDelay, delay);
        return baseDelay.Add(delay);
    }
}
