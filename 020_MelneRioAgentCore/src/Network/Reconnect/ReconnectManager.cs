/*
 * Works out how long the agent waits before each connection attempt and persists the retry count
 * and last attempt time in the agent configuration, which GetStartConnectDelay later reads back.
 * The policy is rebuilt on each call. It is a constant delay while the last recorded exception is
 * a SocketException and the short/long policy otherwise. Random scatter is added on top when
 * configured.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Net.Sockets;
using System.Threading;
using MelneRio.Agent.Core.Interfaces;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core.Network.Reconnect;

internal class ReconnectManager : IReconnectManager
{
    private readonly ILogger _logger;
    private readonly IOneAgentConfigProvider _configProvider;

    private Exception? _lastException;
    private readonly object _lock = new();

    public ReconnectManager(IOneAgentConfigProvider configProvider, ILogger logger)
    {
        _logger = logger;
        _configProvider = configProvider;
    }

    public TimeSpan GetNextConnectDelay(int currentRetry)
    {
        // Saves the current time and retry count before computing the delay, so a later
        // GetStartConnectDelay can measure how long ago this attempt was.
        UpdateConnectionConfig(currentRetry, DateTime.UtcNow);
        return GetReconnectBehavior().GetNextConnectDelay(currentRetry);
    }

    public TimeSpan GetStartConnectDelay()
    {
        var connectionConfig = _configProvider.GetAgentConfig().Connection;
        // Only saved state with at least one retry and a timestamp delays startup; otherwise the
        // first attempt is immediate.
        if (connectionConfig.ReconnectCurrentRetry > 0 && connectionConfig.LastConnectionAttempt.HasValue)
        {
            var elapsed = DateTime.UtcNow - connectionConfig.LastConnectionAttempt.Value.ToUniversalTime();
            // Always uses the short/long policy here, never the constant one. With scatter the
            // value differs on each call.
            var reconnectDelay = CreateScatteredDelayReconnectBehavior(
                    connectionConfig, CreateShortLongReconnectBehavior(connectionConfig, _logger), _logger)
                .GetNextConnectDelay(connectionConfig.ReconnectCurrentRetry);
            // Example: computed delay 10s and last attempt 25s ago; since 25s > 10s, the saved
            // state is cleared and the agent connects at once.
            if (elapsed > reconnectDelay)
            {
                Reset();
                return TimeSpan.Zero;
            }

            var remainingDelay = reconnectDelay - elapsed;
            // Example: delay 10s and 4s elapsed give 6s. A stored attempt time in the future makes
            // elapsed negative, the remainder exceeds the full delay, and the full delay is
            // returned.
            if (remainingDelay > TimeSpan.Zero && remainingDelay < reconnectDelay)
            {
                return remainingDelay; // wait for the remaining time before the next connection attempt
            }

            return reconnectDelay;
        }

        return TimeSpan.Zero;
    }

    public void Reset()
    {
        lock (_lock)
        {
            _lastException = null;
        }

        // Persisting retry 0 with no attempt time makes the next startup connect without delay.
        UpdateConnectionConfig(currentRetry: 0, lastConnectionAttempt: null);
    }

    public void SetConnectionException(Exception? exception)
    {
        lock (_lock)
        {
            _lastException = exception;
        }
    }

    private void UpdateConnectionConfig(int currentRetry, DateTime? lastConnectionAttempt)
    {
        var config = _configProvider.GetAgentConfig();

        config.Connection.LastConnectionAttempt = lastConnectionAttempt;
        // Example: retry 3 after a SocketException is saved as 0, and after any other error as 3.
        // A restart after unreachable-host retries therefore starts at once.
        config.Connection.ReconnectCurrentRetry = currentRetry > 0 && IsHostUnreachable()
            ? 0
            : currentRetry;

        _configProvider.SaveConfig(config);
    }

    private static IReconnectWorkflowBehavior CreateShortLongReconnectBehavior(
        AgentConnectionConfig config, ILogger logger)
    {
        return new ShortLongReconnectWorkflowBehavior(
            config.ReconnectShortRetryDelay,
            config.ReconnectLongRetryDelay,
            config.ReconnectMaxShortRetries,
            logger);
    }

    private static IReconnectWorkflowBehavior CreateConstantDelayReconnectBehavior(
        AgentConnectionConfig config, ILogger logger)
    {
        return new ConstantDelayReconnectWorkflowBehavior(config.ReconnectShortRetryDelay, logger);
    }

    private static IReconnectWorkflowBehavior CreateScatteredDelayReconnectBehavior(
        AgentConnectionConfig config,
        IReconnectWorkflowBehavior innerReconnectBehavior,
        ILogger logger)
    {
        // These are the same checks the scattered policy's constructor enforces, so null, zero,
        // negative or infinite scatter returns the inner policy unwrapped.
        if (config.ReconnectDelayScatter is { } scatter && scatter > TimeSpan.Zero &&
            scatter != Timeout.InfiniteTimeSpan)
        {
            return new ScatteredDelayReconnectWorkflowBehavior(innerReconnectBehavior, scatter, logger);
        }

        return innerReconnectBehavior;
    }

    private IReconnectWorkflowBehavior GetReconnectBehavior()
    {
        var connectionConfig = _configProvider.GetAgentConfig().Connection;
        var behavior = IsHostUnreachable()
            ? CreateConstantDelayReconnectBehavior(connectionConfig, _logger)
            : CreateShortLongReconnectBehavior(connectionConfig, _logger);

        return CreateScatteredDelayReconnectBehavior(config: connectionConfig, innerReconnectBehavior: behavior, _logger);
    }

    private bool IsHostUnreachable()
    {
        lock (_lock)
        {
            return _lastException is SocketException;
        }
    }
}
