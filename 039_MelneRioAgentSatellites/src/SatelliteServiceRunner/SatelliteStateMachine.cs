/*
 * Supervises one satellite process through a Stateless state machine whose states drive the
 * strategy's start, stop and status calls. Public methods and three one-shot timers only post
 * triggers through FireAsync, which runs each one on the thread pool under a single lock, so a
 * trigger raised inside an entry action is handled after the current transition finishes. Failures
 * lead to RestartDelay when RestartOnFailure is set and to FailedToStart otherwise. The restart
 * delay grows to MaxRestartDelay after repeated failures, and the count resets after a minute in
 * Active. CleaningUp is a separate path that runs the satellite in clean-up mode until it is
 * stopped.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;
using Stateless;

using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Core.Utils;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Satellites.SatelliteServiceRunner;

public class SatelliteStateMachine : IDisposable
{
    private readonly ILogger _logger;
    private readonly StateMachine<State, Events> _stateMachine;
    /// <summary>
    /// Serializes every Fire and Activate call, because triggers arrive from caller threads and
    /// from timer callbacks.
    /// </summary>
    private readonly object _fireLock = new();
    /// <summary>
    /// The three timers are created without a due time, so none runs until an entry action arms it
    /// with Change; the matching exit action disarms it with an infinite due time.
    /// </summary>
    private readonly Timer _restartDelayTimer;
    private readonly Timer _connectionWaitTimer;
    private readonly Timer _resetRestartCountTimer;
    private readonly ISatelliteInstanceStrategy _instance;
    private readonly Options _options;

    /// <summary>
    /// Updated only after a transition's entry actions finish, so during NotConnected's entry it
    /// still holds the state being left.
    /// </summary>
    private State _lastState;
    /// <summary>
    /// Set before MustStop is posted, so a ProcessTerminated handled in Active before MustStop is
    /// processed still leads to Idle rather than a restart.
    /// </summary>
    private bool _stopRequested = false;
    /// <summary>
    /// Failures since the last full minute in Active; raised on each RestartDelay entry and read by
    /// CalculateRestartDelay.
    /// </summary>
    private int _restartRepeatCount = 0;

    public record Options(bool RestartOnFailure, TimeSpan RestartDelay, TimeSpan MaxRestartDelay, bool WaitConnectionOnStart, TimeSpan OnStartConnectionTimeout);

    public interface ISatelliteInstanceStrategy
    {
        bool IsServiceStopping { get; }
        void SetExternalStatus(SatelliteStatus newStatus);
        SafeResult StartSatelliteSafe(bool cleaningUp = false);
        SafeResult StopSatelliteSafe();
    }

    public SatelliteStateMachine(ILogger logger, ISatelliteInstanceStrategy instance, Options options)
    {
        _logger = logger;
        _instance = instance;
        _options = options;
        _stateMachine = MakeStateMachine();

        // Timer callbacks only post triggers; if the state has changed in the meantime, the
        // trigger is logged as ignored.
        _restartDelayTimer = new Timer(_ => {
            FireAsync(Events.RestartDelayFinished);
        });

        _connectionWaitTimer = new Timer(_ => {
            FireAsync(Events.ConnectionWaitTimeout);
        });

        _resetRestartCountTimer = new Timer(_ => {
            // Runs only after Active has lasted one minute, so the next failure starts again at
            // the shorter RestartDelay.
            _restartRepeatCount = 0;
        });

        ProcessRestarting += d => logger.Information($"Process stopped. It will restart in {d}");
    }

    public event Action<Transition>? OnTransitionStart;
    public event Action<Transition>? OnTransitionCompleted;
    public event Action<TimeSpan>? ProcessRestarting;

    public record Transition(State Source, State Destination, Events Trigger);

    public void Start()
    {
        // Cleared so that a later crash in Active restarts the process instead of settling in
        // Idle.
        _stopRequested = false;
        FireAsync(Events.MustStart);
    }

    public void Stop()
    {
        _stopRequested = true;
        FireAsync(Events.MustStop);
    }

    public void CleanUp()
    {
        FireAsync(Events.MustCleanUp);
    }

    public void OnConnectedToAgent()
    {
        FireAsync(Events.Connected);
    }

    public void OnDisconnected()
    {
        FireAsync(Events.Disconnected);
    }

    public void OnProcessTerminated()
    {
        FireAsync(Events.ProcessTerminated);
    }

    private StateMachine<State, Events> MakeStateMachine()
    {
        // Queued mode queues any trigger fired during a transition. The machine starts in Idle
        // without running Idle's entry action.
        var stateMachine = new StateMachine<State, Events>(State.Idle, FiringMode.Queued);

        stateMachine.OnTransitionCompleted(tr =>
        {
            _lastState = tr.Destination;
        });

        stateMachine.OnTransitioned(tr =>
        {
            _logger.LogInformation($"Trigger '{tr.Trigger}' changing '{tr.Source}'->'{tr.Destination}'");
        });

        // Without this handler Stateless throws on a trigger the current state does not permit,
        // for example Stop() while Idle or a timer that fires late.
        stateMachine.OnUnhandledTrigger((state, trigger) =>
        {
            _logger.LogInformation($"Ignoring trigger '{trigger}' while in state '{state}'");
        });

        stateMachine.OnTransitionCompleted(tr =>
        {
            _logger.LogInformation($"State changed '{tr.Source}'->'{tr.Destination}'");
        });

        // OnTransitioned runs before the destination's entry actions and OnTransitionCompleted
        // after them, so OnTransitionStart subscribers see the new state before it has acted.
        stateMachine.OnTransitioned(tr =>
        {
            OnTransitionStart?.Invoke(new Transition(tr.Source, tr.Destination, tr.Trigger));
        });

        stateMachine.OnTransitionCompleted(tr =>
        {
            OnTransitionCompleted?.Invoke(new Transition(tr.Source, tr.Destination, tr.Trigger));
        });

        stateMachine.Configure(State.Idle)
            .OnEntry(() => {
                _instance.SetExternalStatus(SatelliteStatus.Idle);
            })
            .Permit(Events.MustStart, State.Starting)
            .Permit(Events.MustCleanUp, State.CleaningUp);

        stateMachine.Configure(State.Starting)
            .OnEntry(() => {
                _instance.SetExternalStatus(SatelliteStatus.Starting);
            })
            .OnEntry(() => {
                // The start call runs synchronously under the lock; its result is posted as a
                // trigger that waits for the lock, so it is handled once Starting is fully
                // entered.
                _instance.StartSatelliteSafe()
                    .OnSuccess(() => {
                        FireAsync(Events.ProcessStarted);
                    })
                    .OnFault(_ => {
                        FireAsync(Events.ProcessStartFailed);
                    });
            })
            .PermitDynamic(Events.ProcessStarted, () => _options.WaitConnectionOnStart ? State.NotConnected : State.Active)
            .PermitDynamic(Events.ProcessStartFailed, () =>
                _options.RestartOnFailure ? State.RestartDelay : State.FailedToStart)
            .PermitDynamic(Events.ProcessTerminated, () =>
                _options.RestartOnFailure ? State.RestartDelay : State.FailedToStart)
            .Permit(Events.Connected, State.Active)
            .Permit(Events.MustStop, State.Stopping)
            ;

        stateMachine.Configure(State.NotConnected)
            .OnEntry(() => {
                // Entered from Starting, the external status stays Starting; entered from Active
                // after Disconnected, it becomes Connecting.
                _instance.SetExternalStatus(_lastState == State.Starting ? SatelliteStatus.Starting : SatelliteStatus.Connecting);
            })
            .OnEntry(() =>
            {
                // Armed on every entry, including after a disconnect from Active; expiry posts
                // ConnectionWaitTimeout.
                _connectionWaitTimer.Change(_options.OnStartConnectionTimeout, Timeout.InfiniteTimeSpan);
            })
            .OnExit(() => {
                _connectionWaitTimer.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
            })
            .Permit(Events.Connected, State.Active)
            .PermitDynamic(Events.ConnectionWaitTimeout, () => _options.RestartOnFailure ? State.RestartDelay : State.FailedToStart)
            .PermitDynamic(Events.ProcessTerminated, () =>
                _options.RestartOnFailure ? State.RestartDelay : State.FailedToStart)
            .Permit(Events.MustStop, State.Stopping)
            ;

        stateMachine.Configure(State.Active)
            .OnEntry(() => {
                _instance.SetExternalStatus(SatelliteStatus.Active);
            })
            .OnEntry(() =>
            {
                _resetRestartCountTimer.Change(TimeSpan.FromMinutes(1), Timeout.InfiniteTimeSpan);
            })
            .OnExit(() => {
                _resetRestartCountTimer.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
            })
            .Permit(Events.MustStop, State.Stopping)
            .PermitDynamic(Events.ProcessTerminated, () =>
                _stopRequested || _instance.IsServiceStopping ? State.Idle : _options.RestartOnFailure ? State.RestartDelay : State.FailedToStart)
            .Permit(Events.Disconnected, State.NotConnected)
            ;

        stateMachine.Configure(State.Stopping)
            .OnEntry(() => {
                _instance.SetExternalStatus(SatelliteStatus.Stopping);
            })
            .OnEntry(() => FireAsync(Events.ProcessTerminated))
            .OnEntry(() => _instance.StopSatelliteSafe())
            .Permit(Events.ProcessTerminated, State.Idle);

        stateMachine.Configure(State.RestartDelay)
            .OnEntry(() => {
                _instance.SetExternalStatus(SatelliteStatus.Failed);
            })
            .OnEntry(() => _instance.StopSatelliteSafe())
            .OnEntry(() => _restartRepeatCount++)
            .OnEntry(() => ProcessRestarting?.Invoke(CalculateRestartDelay()))
            .OnEntry(() => _restartDelayTimer.Change(CalculateRestartDelay(), Timeout.InfiniteTimeSpan))
            .OnExit(() => _restartDelayTimer.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan))
            .Permit(Events.MustStop, State.Idle)
            .Permit(Events.MustStart, State.Starting)
            .Permit(Events.RestartDelayFinished, State.Starting);

        stateMachine.Configure(State.FailedToStart)
            .OnEntry(() => {
                _instance.SetExternalStatus(SatelliteStatus.Failed);
            })
            .OnEntry(() => _instance.StopSatelliteSafe())
            .Permit(Events.MustStop, State.Idle)
            .Permit(Events.MustStart, State.Starting)
            ;

        stateMachine.Configure(State.CleaningUp)
            .OnEntry(() => {
                _instance.SetExternalStatus(SatelliteStatus.Starting);
            })
            .OnEntry(() => {
                // On success the machine stays in CleaningUp and only the external status changes;
                // it leaves on MustStop, ProcessTerminated or a start failure.
                _instance.StartSatelliteSafe(cleaningUp: true)
                    .OnSuccess(() => {
                        _instance.SetExternalStatus(SatelliteStatus.Active);
                    })
                    .OnFault(_ => {
                        FireAsync(Events.ProcessStartFailed);
                    });
            })
            .OnExit(() => {
                _instance.SetExternalStatus(SatelliteStatus.Stopping);
            })
            .OnExit(() => _instance.StopSatelliteSafe())
            .Permit(Events.MustStop, State.Idle)
            .Permit(Events.ProcessTerminated, State.Idle)
            .Permit(Events.ProcessStartFailed, State.CleaningUpFailed);

        stateMachine.Configure(State.CleaningUpFailed)
            .OnEntry(() => {
                _instance.SetExternalStatus(SatelliteStatus.Failed);
            })
            .OnEntry(() => _instance.StopSatelliteSafe())
            .Permit(Events.MustStop, State.Idle)
            .Permit(Events.MustStart, State.Starting)
            ;

        return stateMachine;
    }

    /// <summary>
    /// Fire-and-forget: callers return at once, and exceptions from the state machine are logged
    /// instead of reaching the caller or the thread pool. The state machine is not thread-safe, so
    /// one trigger at a time drives it.
    /// </summary>
    private void FireAsync(Events trigger)
    {
        Task.Run(() =>
        {
            try
            {
                lock (_fireLock)
                {
                    // ActivateStateMachine has no configured transition in any state, so it is
                    // routed to Activate instead of Fire.
                    if (trigger == Events.ActivateStateMachine)
                    {
                        _stateMachine.Activate();
                    }
                    else
                    {
                        _stateMachine.Fire(trigger);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Error in trigger \"{trigger}\"");
            }
        }).Forget();
    }

    public void Dispose()
    {
        // Only the timers are released; the state machine and the satellite are left as they are.
        _restartDelayTimer.Dispose();
        _connectionWaitTimer.Dispose();
        _resetRestartCountTimer.Dispose();
    }

    private TimeSpan CalculateRestartDelay()
    {
        // Example: the first and second RestartDelay entries use RestartDelay, and the third and
        // later use MaxRestartDelay until a full minute in Active resets the count.
        return _restartRepeatCount > 2 ? _options.MaxRestartDelay : _options.RestartDelay;
    }

    public enum State
    {
        Idle,
        Starting,
        NotConnected,
        Active,
        RestartDelay,
        FailedToStart,
        Stopping,
        CleaningUp,
        CleaningUpFailed
    }

    public enum Events
    {
        MustStart,
        MustStop,
        MustCleanUp,
        ProcessStarted,
        ProcessStartFailed,
        ProcessTerminated,
        RestartDelayFinished,
        ConnectionWaitTimeout,
        Connected,
        Disconnected,
        ActivateStateMachine
    }
}
