/*
 * Two-step reconnect policy: the short delay up to a retry limit, then the long delay.
 */
using Microsoft.Extensions.Logging;
using System;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core.Network.Reconnect;

internal class ShortLongReconnectWorkflowBehavior(TimeSpan shortDelay, TimeSpan longDelay, int maxShortRetries, ILogger logger)
    : IReconnectWorkflowBehavior
{
    private readonly TimeSpan _shortDelay = shortDelay;
    private readonly TimeSpan _longDelay = longDelay;
    private readonly int _maxShortRetries = maxShortRetries;
    private readonly ILogger _logger = logger;

    public TimeSpan GetNextConnectDelay(int currentRetry)
    {
        // Example: with a max of 3, retries 0 to 3 get the short delay and retry 4 onward the long
        // one.
        return currentRetry <= _maxShortRetries
            ? _shortDelay
            : _longDelay;
    }
}
