using System;
using System.Collections.Generic;
using Cyleno.Communication;
using Cyleno.Communication.NamedPier;

namespace Cyleno.SPP.Communication;

/// <summary>
/// How a connector retries opening its connection: RetryCount retries after the first attempt, RetryDelay apart,
/// as long as NeedRetryOnError (given the error and the attempt number) returns true.
/// </summary>
public class ConnectionRetrySettings
{
    public int RetryCount { get; set; }

    public TimeSpan RetryDelay { get; set; }

    public Func<Exception, int, bool> NeedRetryOnError { get; set; }
}

/// <summary>
/// With Enable set, a connector that loses its connection connects again by its ConnectionRetrySettings.
/// </summary>
public class ReconnectPolicy
{
    public bool Enable { get; set; }
}

/// <summary>
/// Settings of a connector. ConnectionRetrySettings is read at each connect, so it may be changed after start;
/// null means a single attempt.
/// </summary>
public class ConnectorConfig
{
    public string PierName { get; set; }

    public ReconnectPolicy ReconnectPolicy { get; } = new ReconnectPolicy();

    public ConnectionRetrySettings ConnectionRetrySettings { get; set; }

    public Dictionary<string, string> Tags { get; set; } = new Dictionary<string, string>();

    public CommunicationHostCore.KeepAliveOption KeepAlive { get; set; }
}

/// <summary>
/// Settings of a listening host; PierSearchRouter narrows the connected endpoints a call for an unknown pier name
/// is passed to.
/// </summary>
public class HostConfiguration
{
    public string PierName { get; set; }

    public IIPListeningStrategy IPListeningStrategy { get; set; }

    public IPierSearchRouter PierSearchRouter { get; set; }
}

/// <summary>
/// Delay before the next connect attempt, by the number of the retry.
/// </summary>
public interface IReconnectWorkflowBehavior
{
    TimeSpan GetNextConnectDelay(int currentRetry);
}
