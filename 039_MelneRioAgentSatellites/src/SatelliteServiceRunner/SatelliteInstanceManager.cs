/*
 * Runs and supervises one satellite process for the agent by owning a SatelliteStateMachine and
 * acting as its strategy. Public Start, Stop, CleanUp and the connect and disconnect callbacks are
 * forwarded to the state machine, which calls back StartSatelliteSafe, StopSatelliteSafe and
 * SetExternalStatus. Starting launches a process job from the current files info, passing the
 * agent id, satellite id, agent type and agent port as arguments. When the satellite connects
 * back, the channel endpoint is stored and used for status queries, work-mode changes and the
 * graceful Complete call. Restart and connection-wait behaviour combine global satellite settings
 * with per-type options.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Utils;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Enums;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Satellites.SatelliteServiceRunner;

public class SatelliteInstanceManager : ISatelliteInstanceManager, SatelliteStateMachine.ISatelliteInstanceStrategy, IDisposable
{
    private readonly IProcessJobFactory _processJobFactory;

    private readonly IOptions<OneAgentConfig> _options;

    private readonly SatelliteConfigOptions _satelliteConfigOptions;

    private readonly IHostApplicationLifetime _applicationLifetime;

    private readonly ILogger _logger;

    private readonly SatelliteStateMachine _stateMachine;

    /// <summary>
    /// Replaced by SetSatelliteInfo; Type, ServiceInfo, the reported version and the next process
    /// start all read the current value.
    /// </summary>
    private SatelliteFilesInfo? _serviceInfo;

    /// <summary>
    /// Set on connect and not cleared on disconnect or stop, so ProcessId keeps the last registered
    /// value.
    /// </summary>
    private SatelliteConnectionRegistrationInfo? _satelliteRegistrationInfo;

    private readonly int _port;

    /// <summary>
    /// Non-null while a process job exists; StartSatelliteSafe refuses to start while it is set,
    /// and StopSatelliteSafe disposes it and sets it back to null.
    /// </summary>
    private IProcessJob? _serviceProcess;

    /// <summary>
    /// Set by OnConnectedToAgent and cleared on disconnect and on stop; while it is null, no call
    /// reaches the satellite.
    /// </summary>
    private SPP.Communication.ChannelEndPoint? _endPoint;

    public SatelliteStatus Status { get; private set; }

    public SatelliteType Type => _serviceInfo.Type;

    public SatelliteFilesInfo ServiceInfo => _serviceInfo;

    public SatelliteId SatelliteId { get; private set; }

    public ProcessId? ProcessId => _satelliteRegistrationInfo?.ProcessId;

    public SatelliteConfigOptions SatelliteConfigOptions => _satelliteConfigOptions;

    public event Action<ISatelliteInstanceManager, (SatelliteStatus NewStatus, SatelliteStatus OldStatus)>? StatusChangedEvent;

    public void Start()
    {
        _stateMachine.Start();
    }

    public void Stop()
    {
        _stateMachine.Stop();
    }

    public void CleanUp()
    {
        _stateMachine.CleanUp();
    }

    public void SetSatelliteInfo(SatelliteFilesInfo newInfo)
    {
        // Read by the next process start, so a reinstalled satellite runs from its new folder.
        _serviceInfo = newInfo;
    }

    public void OnConnectedToAgent(SatelliteConnectionRegistrationInfo registrationInfo, SPP.Communication.ChannelEndPoint endPoint)
    {
        _endPoint = endPoint;
        _satelliteRegistrationInfo = registrationInfo;
        _stateMachine.OnConnectedToAgent();
    }

    public void OnDisconnect()
    {
        _endPoint = null;
        _stateMachine.OnDisconnected();
    }

    /// <summary>
    /// Begins with the locally tracked status. Only when that status is Active and the channel is
    /// connected does it ask the satellite itself, whose answer replaces the local status. A failed
    /// call becomes Unknown with the error text rather than an exception.
    /// </summary>
    public async Task<SatelliteStatusInfo> GetStatusInfoSafeAsync(CancellationToken cancel)
    {
        using var operation = _logger.Operation(null, LogLevel.Trace);
        var satelliteStatusInfo = new SatelliteStatusInfo
        {
            Status = Status,
            SatelliteId = SatelliteId,
            Version = _serviceInfo.ManifestInfo.Version
        };

        if (Status == SatelliteStatus.Active && (_endPoint?.Connected ?? false))
        {
            try
            {
                var info = _endPoint?.GetProxyFor<ISatelliteWorkerContract>()?.GetStatusInfo();
                satelliteStatusInfo.Status = info?.Status ?? SatelliteStatus.Unknown;
                satelliteStatusInfo.StatusInfo = info?.StatusInfo;
            }
            catch (Exception ex)
            {
                _logger.Warning($"Unable to call satellite GetStatusInfo() for {SatelliteId}. {ex.Message}");
                satelliteStatusInfo.Status = SatelliteStatus.Unknown;
                satelliteStatusInfo.StatusInfo = ex.GetFullMessage(true);
            }
        }

        operation.SetSuccessResult(satelliteStatusInfo.ToJsonLineSafe());

        return satelliteStatusInfo;
    }

    /// <summary>
    /// Does nothing when no endpoint is stored, so a work-mode change sent before the satellite
    /// connects is not delivered.
    /// </summary>
    public void ChangeAgentWorkMode(AgentWorkMode agentWorkMode)
    {
        using var _ = _logger.Operation(agentWorkMode.ToString(), LogLevel.Trace);
        _endPoint?.GetDisposableProxyFor<ISatelliteWorkerContract>().Contract.ChangeWorkMode(agentWorkMode);
    }

    private OneAgentConfig Config => _options.Value;

    internal SatelliteInstanceManager(
        int port,
        SatelliteId satelliteId,
        SatelliteFilesInfo serviceInfo,
        IOptions<OneAgentConfig> options,
        IHostApplicationLifetime applicationLifetime,
        IProcessJobFactory processJobFactory,
        ILoggerFactory loggerFactory)
    {
        _port = port;
        SatelliteId = satelliteId;
        _serviceInfo = serviceInfo;
        _options = options;
        _applicationLifetime = applicationLifetime;

        _processJobFactory = processJobFactory;
        _logger = loggerFactory.CreateLogger($"Satellite {serviceInfo.Type.Value}");
        var loggerSm = loggerFactory.CreateLogger($"Satellite {serviceInfo.Type.Value} SM");
        // Per-type options are looked up by the type value; a missing dictionary, a missing key or
        // a null entry all fall back to default options below.
        if (options.Value.Satellites.Options?.TryGetValue(serviceInfo.Type.Value, out var satelliteOptions) ?? false)
        { 
            _satelliteConfigOptions = satelliteOptions;
        }
     
        if (_satelliteConfigOptions == null)
        {
            _satelliteConfigOptions = new SatelliteConfigOptions();
        }

        // Restarts are on only when RestartDelay is not negative and RestartOnFailure is not
        // false; for example, RestartDelay of -1s turns them off even if RestartOnFailure is true.
        // Waiting for a connection on start likewise needs a positive timeout and
        // WaitConnectionOnStart not set to false.
        _stateMachine = new SatelliteStateMachine(loggerSm, this,
            new SatelliteStateMachine.Options(
                Config.Satellites.RestartDelay >= TimeSpan.Zero && (_satelliteConfigOptions.RestartOnFailure ?? true),
                Config.Satellites.RestartDelay,
                Config.Satellites.MaxRestartDelay,
                Config.Satellites.OnStartConnectionTimeout > TimeSpan.Zero && (_satelliteConfigOptions.WaitConnectionOnStart ?? true),
                Config.Satellites.OnStartConnectionTimeout
            )
        );

        _stateMachine.ProcessRestarting += delay =>
        {
            Console.WriteLine($"{_serviceInfo.ManifestInfo.Type}: Process stopped. It will restart in {delay}");
        };
    }

    public T? TryGetProxyFor<T>() where T : class
    {
        return _endPoint?.GetProxyFor<T>();
    }

    /// <summary>
    /// Lets the state machine know when the host is shutting down.
    /// </summary>
    bool SatelliteStateMachine.ISatelliteInstanceStrategy.IsServiceStopping => _applicationLifetime.ApplicationStopping.IsCancellationRequested;

    void SatelliteStateMachine.ISatelliteInstanceStrategy.SetExternalStatus(SatelliteStatus newStatus)
    {
        // Returning on an equal status means StatusChangedEvent fires only on real transitions.
        if (Status == newStatus)
        {
            return;
        }
        var oldStatus = Status;
        Status = newStatus;
        _logger.LogInformation($"Satellite status changed '{oldStatus}'->'{newStatus}'");
        this.StatusChangedEvent?.Invoke(this, (newStatus, oldStatus));
    }

    SafeResult SatelliteStateMachine.ISatelliteInstanceStrategy.StartSatelliteSafe(bool cleaningUp)
    {
        using var operation = _logger.Operation();
        try
        {
            // A leftover job means the previous stop did not finish cleanly, so starting a second
            // process is refused.
            if (_serviceProcess != null)
            {
                return SafeResult.Fail(new InvalidOperationException(
                    $"Failed to start satellite \"{_serviceInfo.Type}\": the previous instance of the service was not deleted"));
            }

            _serviceProcess = _processJobFactory.MakeJob(_serviceInfo.Type.ToString());

            // A null RedirectConsole counts as enabled, while log redirection needs an explicit
            // true; both handlers can be attached at once.
            if (SatelliteConfigOptions.RedirectConsole != false)
            {
                _serviceProcess.OnProcessConsoleOut += x =>
                {
                    Console.WriteLine($"{_serviceInfo.Type}: {(x.IsError?"Error ":"")}{x.Message}");
                };
            }

            if (SatelliteConfigOptions.RedirectConsoleToLog == true)
            {
                _serviceProcess.OnProcessConsoleOut += x =>
                {
                    _logger.LogInformation("Console: {ConsoleText}", x.Message);
                };
            }

            // The exit notice is moved onto a thread-pool task so the state machine is not driven
            // from the job's own callback; any fault is logged instead of thrown.
            _serviceProcess.OnProcessSelfExit += p => Task.Run(() => _stateMachine.OnProcessTerminated()).LogFault(_logger).Forget();

            // Joined with single spaces; for example, port 5000 yields
            // "--Connection:AgentPort=5000" among the arguments.
            var opt = new List<string>
            {
                $"--AgentId:Value={Config.AgentId.Value}",
                $"--SatelliteId:Value={SatelliteId.Value}",
                $"--AgentType={Config.AgentType}",
                $"--Connection:AgentPort={_port}",
                "--Connection:Enable=true"
            };

            // Tells the satellite process to run its clean-up mode instead of a normal start.
            if (cleaningUp)
            {
                opt.Add("--CleanUp");
            }

            _serviceProcess.RunProcess(_serviceInfo, string.Join(" ", opt));

            return SafeResult.Ok();
        }
        catch (Exception ex)
        {
            operation.SetErrorResult(ex);
            return SafeResult.Fail(ex);
        }
    }

    SafeResult SatelliteStateMachine.ISatelliteInstanceStrategy.StopSatelliteSafe()
    {
        using var operation = _logger.Operation();

        try
        {
            // We should not communicate with satellite with Channel if it is guaranteed that the process is not running 
            if (_endPoint?.Connected ?? false)
            {
                _endPoint?.GetProxyFor<ISatelliteWorkerContract>()?.Complete();
            }
        }
        catch (Exception ex)
        {
            // A failed Complete is only traced, so the process is still stopped below.
            _logger.LogTrace("Unable to call satellite Complete(). {ErrorMessage}", ex.Message);
        }

        // Dropped before the process stops so that no further calls go through a channel to a
        // process that is ending.
        _endPoint = null;

        try
        {
            if (_serviceProcess != null)
            {
                // Stop, then dispose, then clear, so the next start can create a fresh job; if
                // either call throws, the field stays set and the next start is refused.
                _serviceProcess.StopProcessSafe();
                _serviceProcess.Dispose();
                _serviceProcess = null;
            }
            return SafeResult.Ok();
        }
        catch (Exception ex)
        {
            operation.SetErrorResult(ex);
            return SafeResult.Fail(ex);
        }
    }

    public void Dispose()
    {
        // Each disposal is wrapped on its own so that a failure in one does not skip the other.
        SafeResult.Try(() => _serviceProcess?.Dispose(), true).LogFault(_logger, nameof(Dispose));
        SafeResult.Try(() => _stateMachine.Dispose(), true).LogFault(_logger, nameof(Dispose));
        GC.SuppressFinalize(this);
    }

}
