/*
 * Connects to an agent host through a ChannelConnector and hands out proxies for remote contracts.
 * StartAsync registers protobuf surrogates for DateTimeOffset and Version once per process, builds
 * the connector with the protobuf-net serializer, lets the caller publish its own contracts, and
 * then connects; StopAsync and Dispose stop it. GetRemoteContract needs a running connector and
 * resolves peers by NetworkPierId, which the AgentId overloads build. VcfDisposableContractHolder
 * wraps one proxy so that it can be used in a using block.
 */
using Microsoft.Extensions.Logging;

using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Utils;
using Cyleno.SPP.Communication;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.Interface.Network;

public static class ProtobufSurrogates
{
    /// <summary>
    /// 0 until the first registration, then 1; changed only through Interlocked so that concurrent
    /// callers agree on which of them registers.
    /// </summary>
    private static int _addedSurrogates;

    public static void RegisterSurrogatesIfRequired()
    {
        // Only the caller that swaps 0 to 1 adds the surrogates, so repeated StartAsync calls do
        // not add the types to the default model a second time.
        if (Interlocked.CompareExchange(ref _addedSurrogates, 1, 0) == 0)
        {
            // Passing false skips default member inference, so DateTimeOffset and Version are
            // written only through the surrogate classes below.
            RuntimeTypeModel.Default.Add(typeof(DateTimeOffset), false).SetSurrogate(typeof(DateTimeOffsetSurrogate));
            RuntimeTypeModel.Default.Add(typeof(Version), false).SetSurrogate(typeof(VersionSurrogate));
        }
    }

    /// <summary>
    /// Ticks is nullable so that a null DateTimeOffset? can be told apart from a value; the offset
    /// travels separately in ticks, e.g. +02:00 becomes 72,000,000,000.
    /// </summary>
    [DataContract(Name = "DateTimeOffset")]
    public class DateTimeOffsetSurrogate
    {
        [DataMember(Order = 1)]
        public long? Ticks { get; set; }
        [DataMember(Order = 2)]
        public long OffsetTicks { get; set; }

        /// <summary>
        /// A null surrogate or null Ticks yields default(DateTimeOffset) here and null in the
        /// nullable overload below.
        /// </summary>
        public static implicit operator DateTimeOffset(DateTimeOffsetSurrogate surrogate)
        {
            if (surrogate == null || surrogate.Ticks is null)
            {
                return default(DateTimeOffset);
            }
            else
            {
                return new DateTimeOffset((long)surrogate.Ticks, new TimeSpan(surrogate.OffsetTicks));
            }
        }

        public static implicit operator DateTimeOffset?(DateTimeOffsetSurrogate surrogate)
        {
            if (surrogate == null || surrogate.Ticks is null)
            {
                return default(DateTimeOffset?);
            }
            else
            {
                return new DateTimeOffset((long)surrogate.Ticks, new TimeSpan(surrogate.OffsetTicks));
            }
        }

        public static implicit operator DateTimeOffsetSurrogate(DateTimeOffset source)
        {
            return new DateTimeOffsetSurrogate
            {
                Ticks = source.Ticks,
                OffsetTicks = source.Offset.Ticks
            };
        }

        /// <summary>
        /// A null source gives Ticks null and OffsetTicks 0.
        /// </summary>
        public static implicit operator DateTimeOffsetSurrogate(DateTimeOffset? source)
        {
            return new DateTimeOffsetSurrogate
            {
                Ticks = source?.Ticks,
                OffsetTicks = source?.Offset.Ticks ?? 0
            };
        }
    }

    /// <summary>
    /// Major is nullable to mark a null Version; the other parts default to 0.
    /// </summary>
    [DataContract(Name = "Version")]
    public class VersionSurrogate
    {
        [DataMember(Order = 1)]
        public int? Major { get; set; }
        [DataMember(Order = 2)]
        public int Minor { get; set; }
        [DataMember(Order = 3)]
        public int Build { get; set; }
        [DataMember(Order = 4)]
        public int Revision { get; set; }

        /// <summary>
        /// Version reports unset parts as -1, so the component count is rebuilt: 1.2 has Build -1
        /// and comes back with two parts, 1.2.3 has Revision -1 and comes back with three.
        /// </summary>
        public static implicit operator Version?(VersionSurrogate? surrogate)
        {
            if (surrogate?.Major is null)
            {
                return null;
            }

            if (surrogate.Build < 0)
            {
                return new Version(surrogate.Major.Value, surrogate.Minor);
            }

            if (surrogate.Revision < 0)
            {
                return new Version(surrogate.Major.Value, surrogate.Minor, surrogate.Build);
            }

            return new Version(surrogate.Major.Value, surrogate.Minor, surrogate.Build, surrogate.Revision);
        }

        /// <summary>
        /// A null source still yields a surrogate, with Major null so that the reverse conversion
        /// returns null.
        /// </summary>
        public static implicit operator VersionSurrogate?(Version? source)
        {
            return new VersionSurrogate
            {
                Major = source?.Major,
                Minor = source?.Minor ?? 0,
                Build = source?.Build ?? 0,
                Revision = source?.Revision ?? 0
            };
        }
    }
}

/// <summary>
/// Holds one contract proxy obtained from an endpoint, an endpoint plus pier name, or an agent host
/// plus pier id, and disposes it with the holder when the proxy is disposable.
/// </summary>
public class VcfDisposableContractHolder<TContract> : IDisposable where TContract : class
{
    private readonly IDisposable? _disposable;

    public VcfDisposableContractHolder(ChannelEndPoint endPoint)
    {
        Contract = endPoint.GetProxyFor<TContract>();
        // The as-cast leaves null for a proxy that is not IDisposable, which makes Dispose a
        // no-op.
        _disposable = Contract as IDisposable;
    }

    public VcfDisposableContractHolder(ChannelEndPoint endPoint, string pierName)
    {
        Contract = endPoint.GetProxyFor<TContract>(pierName);
        _disposable = Contract as IDisposable;
    }

    public VcfDisposableContractHolder(IOneAgentHostServer agentHost, NetworkPierId pierId)
    {
        Contract = agentHost.GetRemoteContract<TContract>(pierId);
        _disposable = Contract as IDisposable;
    }

    public TContract Contract { get; }

    public void Dispose()
    {
        _disposable?.Dispose();
    }
}

/// <summary>
/// _agentClient is null whenever the client is stopped or has failed to start; IsRunning and
/// GetRemoteContract rely on that.
/// </summary>
public class OneAgentVcfClient : IOneAgentVcfClient, IDisposable
{
    private ILogger<OneAgentVcfClient> _logger;
    private ChannelConnector? _agentClient;

    public OneAgentVcfClient(ILogger<OneAgentVcfClient> logger)
    {
        _logger = logger;
    }

    public async Task StartAsync(OneAgentVcfClientConfig config, Action<ChannelHostBase>? publishContractsFunc = null,
        CancellationToken cancel = default)
    {
        // The operation logs the serialized config and records a success or error result when it
        // is disposed at the end of the method.
        using var logOp = _logger.Operation($"Config: {JsonSerializer.Serialize(config)}");

        var host = string.IsNullOrEmpty(config.AgentHostName) ? "localhost" : config.AgentHostName;

        if (config.AgentPort == null)
            throw new InvalidOperationException("AgentPort in config is null");

        var port = config.AgentPort.Value;

        // When ClientTags is supplied, the default ServiceId is written into that same dictionary,
        // not into a copy.
        var tags = config.ClientTags ?? new Dictionary<string, string>();
        if (!tags.TryGetValue("ServiceId", out var id) || string.IsNullOrEmpty(id))
        {
            tags["ServiceId"] = OneAgentNetworkConstants.MonitorServicePierId.Value;
        }

        try
        {
            // Int32.MaxValue attempts with a 10-second delay by default, logging each attempt;
            // returning true means no error ends the retries.
            var reconnectSettings = new ConnectionRetrySettings
            {
                RetryCount = Int32.MaxValue,
                RetryDelay = config.ReconnectDelay ?? TimeSpan.FromSeconds(10),
                NeedRetryOnError = (exception, i) =>
                {
                    _logger.Information($"Connection retry: {i}. " +
                                        $"On error: {exception.GetFullMessage(true)}");
                    return true;
                }
            };

            // Retry settings go into the config for the first connect only when
            // ForceReconnectOnStart is set; otherwise they are assigned after StartAsync returns.
            var vcfConfig = new ConnectorConfig
            {
                PierName = OneAgentNetworkConstants.MonitorServicePierId.Value,
                ReconnectPolicy =
                {
                    Enable = true,
                },
                ConnectionRetrySettings = config.ForceReconnectOnStart ? reconnectSettings : null,
                Tags = tags
            };

            // Runs before the connector is built so the surrogates are in place when messages are
            // serialized; later calls do nothing.
            ProtobufSurrogates.RegisterSurrogatesIfRequired();

            _agentClient = new ChannelConnector(host, port, vcfConfig)
                {
                    MessageSerializer = ProtobufNetSerializerFactory.Create()
                };
            // Invoked before StartAsync so that the caller's contracts are published on the
            // connector before it connects.
            publishContractsFunc?.Invoke(_agentClient);

            _agentClient.Subscribe(new VcfLoggingObserver(_logger));

            await _agentClient.StartAsync(cancel);

            // From here on the connector's config carries the unlimited retry settings, whatever
            // ForceReconnectOnStart was.
            vcfConfig.ConnectionRetrySettings = reconnectSettings;

            var contractList = _agentClient.GetPublishedProviders().SelectMany(p => p.ContractNames);

            logOp.SetSuccessResult(
                $"Started. Pier:\"{_agentClient.PierName}\" Contracts:[{string.Join(", ", contractList)}]");
        }
        catch (Exception ex)
        {
            // Any failure stops and clears the connector so IsRunning reports false, then rethrows
            // as InvalidOperationException whose message names host and port for SPPException,
            // with the original as inner exception.
            string errorMsg = "Failed to connect";

            if (ex is SPPException)
            {
                errorMsg = $"Failed to connect to {host}:{port}";
            }

            logOp.SetErrorResult(ex, errorMsg);

            _agentClient?.Stop();
            _agentClient = null;

            throw new InvalidOperationException($"{errorMsg}. {ex.Message}", ex);
        }
    }

    /// <summary>
    /// Completes synchronously despite being async; the field is cleared even when Stop throws, and
    /// that error is logged and then rethrown.
    /// </summary>
    public async Task StopAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();

        try
        {
            if (_agentClient != null)
            {
                _agentClient.Stop();
                _agentClient = null;
            }
        }
        catch (Exception e)
        {
            _agentClient = null;
            logOp.SetErrorResult(e);

            throw;
        }
    }

    public bool IsRunning()
    {
        return _agentClient != null && _agentClient.IsRunning;
    }

    public T GetRemoteContract<T>(NetworkPierId pierId)
        where T : class
    {
        try
        {
            // Covers both a null connector and one that is no longer running.
            if (_agentClient?.IsRunning != true)
            {
                throw new InvalidOperationException($"Failed to get contract \"{typeof(T).Name}\" from \"{pierId}\". No connection");
            }

            return _agentClient.GetProxy<T>(pierId.Value);
        }
        catch (Exception e)
        {
            // Pier not found, no connection and timeout are logged as warnings without the
            // exception; anything else is logged as an error with it; every case is rethrown.
            bool isUserError = e is NamedPierNotFound || e is InvalidOperationException || e is TimeoutException;

            _logger.Log(isUserError ? LogLevel.Warning : LogLevel.Error,
                isUserError ? null : e, "Unable to open contract \"{ContactName}\" for \"{PierId}\". {ErrorMessage}",
                typeof(T).Name, pierId, e.Message);

            throw;
        }
    }

    /// <summary>
    /// Builds the NetworkPierId from the agent id alone; the next overload adds a satellite type.
    /// </summary>
    public T GetRemoteContract<T>(AgentId agentId)
        where T : class
    {
        return GetRemoteContract<T>(new NetworkPierId(agentId));
    }

    public T GetRemoteContract<T>(AgentId agentId, SatelliteType satelliteType)
        where T : class
    {
        return GetRemoteContract<T>(new NetworkPierId(agentId, satelliteType));
    }

    /// <summary>
    /// Stop errors are only traced so that Dispose does not throw; the field is left as it is.
    /// </summary>
    public void Dispose()
    {
        try
        {
            _agentClient?.Stop();
        }
        catch (Exception ex)
        {
            _logger.LogTrace(ex.Message);
        }
    }
}
