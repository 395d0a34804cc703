/*
 * Keeps one controller per agent that gets the agent's worker data-collection contract from the
 * shared AgentShell and offers it as a data-collection service, a stream source and a COM-callable
 * controller. The other members build on the retry loop in GetWorkerDataCollectionContractAsync.
 * GetStreamAsync uses it to hand a new RpcUserStream to the contract, and CollectVbrInfo uses it
 * to read the VBR host. Each attempt updates State, which raises OnServiceStateChanged when the
 * value changes. GetChannel lazily builds one client channel with this instance as its stream
 * provider. _lock guards the readiness task and the cached channel.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using Serilog.Extensions.Logging;
using Serilog.Events;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.DataCollectionService.Interface;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Interaction.Specific.Stream;
using Cyleno.SPP.Communication;
using Cyleno.StructuredLogging;

namespace MelneRio.Agent.Shell.DataCollectionService;

public partial class DataCollectionServiceController
    : IDataCollectionServiceController, IDataCollectionService, IStreamProvider
{
    /// <summary>
    /// Process-wide registry keyed by agent id, so every GetOrCreate call for one agent returns the
    /// same controller, whichever AgentShell made the call.
    /// </summary>
    private static readonly ConcurrentDictionary<AgentId, DataCollectionServiceController>
        Controllers = new();

    private readonly AgentShell _agentShell;
    private readonly AgentId _agentId;
    private readonly NetworkPierId _networkPierId;
    private readonly object _lock = new();
    private readonly ILogger _logger;

    /// <summary>
    /// When set, a failed contract attempt waits on this task before its usual delay. It is read
    /// under _lock.
    /// </summary>
    private TaskCompletionSource? _dcContractReady;
    private Channel? _channel;
    /// <summary>
    /// Null until State is first read or set, which means the connection has not been probed yet.
    /// </summary>
    private IDataCollectionService.ServiceState? _serviceState;

    private class VbrInfo : IVbrRegistrationInfo
    {
        public string Host { get; init; }
    }

    /// <summary>
    /// Private, so instances come only from GetOrCreate. It subscribes to the shell's pier connect
    /// and disconnect events and builds the network pier id from the agent id and the
    /// data-collection satellite type.
    /// </summary>
    private DataCollectionServiceController(AgentShell agentShell, AgentId agentId, bool isRemoteAgent, ILogger logger)
    {
        _agentShell = agentShell ?? throw new ArgumentNullException(nameof(agentShell));

        _agentShell.OnAgentPierConnected += AgentShellOnOnAgentPierConnected;
        _agentShell.OnAgentPierDisconnected += AgentShellOnOnAgentPierDisconnected;

        _networkPierId = new NetworkPierId(agentId, DataCollectionPackage.SatelliteType);
        _agentId = agentId;
        _logger = logger;

        IsWorkerAgent = isRemoteAgent;
    }

    /// <summary>
    /// Fixed at construction: a controller created for a remote agent reports Worker, and any other
    /// reports Master.
    /// </summary>
    public AgentType AgentType => IsWorkerAgent
        ? AgentType.Worker
        : AgentType.Master;

    /// <summary>
    /// Turns every failure, including cancellation, into null, so callers treat any problem as "not
    /// connected".
    /// </summary>
    private async Task<IWorkerDataCollectionContract?> TryGetWorkerDataCollectionContractAsync(
        CancellationToken cancel)
    {
        try
        {
            return await _agentShell.GetWorkerDataCollectionContractAsync(_agentId, cancel);
        }
        catch
        {
            return null;
        }
    }

    public async Task<IWorkerDataCollectionContract> GetWorkerDataCollectionContractAsync(
        CancellationToken cancellation)
    {
        using var logOp = _logger.Operation();

        // The first retry comes after 1 s and every later one after 30 s. With no contract and no
        // readiness task, attempts start at about 0 s, 1 s, 31 s and 61 s, plus the time each
        // attempt takes.
        var delay = 1000;

        while (!cancellation.IsCancellationRequested)
        {
            var r = await TryGetWorkerDataCollectionContractAsync(cancellation);
            // State is set on every attempt, but the event fires only when the result flips
            // between connected and disconnected.
            State = r is not null
                ? IDataCollectionService.ServiceState.Connected
                : IDataCollectionService.ServiceState.Disconnected;
            if (r is not null)
            {
                return r;
            }

            Task? readyTask;
            lock (_lock)
            {
                readyTask = _dcContractReady?.Task;
            }

            // The readiness wait comes before the delay, so the loop still sleeps after the task
            // completes and before it retries.
            if (readyTask is not null)
            {
                _logger.Info($"Waiting for {_agentId} satellite...");
                await readyTask.WaitAsync(cancellation);
            }

            await Task.Delay(delay, cancellation);
            delay = 30000;
        }

        // Reached only when the loop check sees the token cancelled. The throw below means the
        // null return is never delivered.
        logOp.FinishOperationText = "Cancelled";
        cancellation.ThrowIfCancellationRequested();

        return null!;
    }

    /// <summary>
    /// Returns the registered controller when one exists for agentId. In that case this call's
    /// isRemoteAgent and logger are ignored, and the first caller's values stay in effect.
    /// </summary>
    internal static DataCollectionServiceController GetOrCreate(
        AgentShell agentShell,
        AgentId agentId,
        bool isRemoteAgent,
        ILogger logger)
    {
        return Controllers.GetOrAdd(
            agentId,
            _ => new DataCollectionServiceController(agentShell, agentId, isRemoteAgent, logger));
    }

    // IStreamProvider
    async Task<Stream> IStreamProvider.GetStreamAsync(CancellationToken cancellation)
    {
        using var logOp = _logger.Operation();

        // Any failure, including one from SetStream, is logged and retried at once; the only
        // pauses come from the retry loop inside GetWorkerDataCollectionContractAsync. A
        // cancellation thrown by that call is caught here too, and the loop then ends at its next
        // check.
        while (!cancellation.IsCancellationRequested)
        {
            try
            {
                var rcontract = await GetWorkerDataCollectionContractAsync(cancellation);
                // -1 is the Stream convention for no read or write timeout.
                RpcUserStream stream = new RpcUserStream { ReadTimeout = -1, WriteTimeout = -1 };
                await rcontract.SetStream(stream);
                return stream;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to set stream");
            }
        }

        logOp.FinishOperationText = "Cancelled";
        cancellation.ThrowIfCancellationRequested();

        return null!;
    }

    /// <summary>
    /// Reading State or subscribing to Events through IStreamProvider throws NotSupportedException.
    /// </summary>
    StreamState IStreamProvider.State
    {
        get => throw new NotSupportedException();
    }

    event EventHandler<StreamState> IStreamProvider.Events
    {
        add => throw new NotSupportedException();
        remove => throw new NotSupportedException();
    }

    // IDataCollectionService ->

    public IDataCollectionService.ServiceState State
    {
        get
        {
            // The first read probes the connection synchronously, blocking the caller on
            // Task.Run(...).Result with no cancellation. It writes the field directly, so no
            // OnServiceStateChanged is raised for this first value.
            if (_serviceState is null)
            {
                _serviceState = Task.Run( 
                                        async () =>
                                            await TryGetWorkerDataCollectionContractAsync(CancellationToken.None))
                                    .Result is not null
                    ? IDataCollectionService.ServiceState.Connected
                    : IDataCollectionService.ServiceState.Disconnected;
            }

            return _serviceState.Value;
        }

        private set
        {
            // The comparison is against the nullable field, so the first assignment after null
            // always raises the event.
            if (value != _serviceState)
            {
                _serviceState = value;
                OnServiceStateChanged?.Invoke(this, value);
            }
        }
    }

    public event EventHandler<IDataCollectionService.ServiceState>? OnServiceStateChanged;

    public Channel GetChannel()
    {
        lock (_lock)
        {
            // Created once under _lock and reused. The factory receives this controller, which
            // implements IStreamProvider.
            _channel ??= Cyleno.DM.Requester.Interaction.Specific.Stream.ChannelFactory
                .Client(this, new SerilogLoggerFactory(_logger));
            return _channel;
        }
    }

    // <- IDataCollectionService

    public bool IsWorkerAgent { get; }


    /// <summary>
    /// Blocks the caller until a contract is obtained. With CancellationToken.None the retry loop
    /// never ends, and any failure surfaces from .Result wrapped in an AggregateException.
    /// </summary>
    public IVbrRegistrationInfo CollectVbrInfo()
    {
        var cancellationToken = CancellationToken.None;
        return Task.Run(
                async () =>
                {
                    var vbrInfo = (await GetWorkerDataCollectionContractAsync(cancellationToken)).GetVbrInfo();
                    // Only Host is copied into the private VbrInfo type that is returned to the
                    // caller.
                    return new VbrInfo {Host = vbrInfo.Host }
                        as IVbrRegistrationInfo;
                },
                cancellationToken
            ).Result;
    }

    public IDataCollectionService Service => this;
}
