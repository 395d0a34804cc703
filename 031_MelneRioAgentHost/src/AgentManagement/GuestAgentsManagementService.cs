/*
 * Periodically removes guest agent registrations whose last connection is older than a configured
 * inactivity period. The constructor creates the timer only when the check interval is positive.
 * StartAsync and StopAsync switch the timer on and off, and do nothing when clean-up is disabled.
 * Each tick lists all guests through the guest agents manager and unregisters the stale ones one
 * at a time.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.AgentManagement;

internal class GuestAgentsManagementService : IGuestAgentsManagementService, IDisposable
{
    private readonly ILogger<GuestAgentsManagementService> _logger;
    private readonly IOptions<GuestAgentsSettings> _options;
    private readonly IGuestAgentsManager _agentsManager;
    /// <summary>
    /// Null when the configured check interval is zero or negative, and every use checks for that.
    /// </summary>
    private readonly PeriodicTimerWrapper? _timer;

    public GuestAgentsManagementService(
        IOptions<GuestAgentsSettings> options,
        IGuestAgentsManager agentsManager,
        ILogger<GuestAgentsManagementService> logger)
    {
        _logger = logger;
        _options = options;
        _agentsManager = agentsManager;

        if (_options.Value.InactiveGuestCheckInterval > TimeSpan.Zero)
        {
            _timer = new PeriodicTimerWrapper(UnregisterInactiveGuests, _options.Value.InactiveGuestCheckInterval, false);
        }
        else
        {
            _logger.LogInformation("Guest clean-up is disabled");
        }
    }

    public Task StartAsync()
    {
        using var op = _logger.Operation();

        if (_timer != null)
        {
            _timer.Enable = true;
        }

        return Task.CompletedTask;
    }

    public Task StopAsync()
    {
        using var op = _logger.Operation();

        if (_timer != null)
        {
            _timer.Enable = false;
        }

        return Task.CompletedTask;
    }

    private async Task UnregisterInactiveGuests(CancellationToken cancellationToken)
    {
        using var logOp = _logger.Operation(logLevel: LogLevel.Trace);

        try
        {
            // The cutoff is now minus the inactivity period, with a non-positive period treated as
            // zero. For example, a 30-day period makes a guest last seen 31 days ago stale. A zero
            // period puts the cutoff at now, so every guest that connected before this instant is
            // removed.
            var minLatestConnectionTime = DateTime.UtcNow - (_options.Value.MaxGuestInactivityPeriod > TimeSpan.Zero
                ? _options.Value.MaxGuestInactivityPeriod
                : TimeSpan.Zero);

            var allGuests = await _agentsManager.ListGuestAgentsAsync(cancellationToken);
            foreach (var guest in allGuests)
            {
                if (guest.LastConnectionTime < minLatestConnectionTime)
                {
                    _logger.LogInformation($"Guest agent Instance ID: {guest.AgentInstanceId} from host {guest.Host}," +
                                           $" last connection: {guest.LastConnectionTime} has been inactive longer than {_options.Value.MaxGuestInactivityPeriod} and will be unregistered.");

                    // A failure for one guest is logged, and the loop moves on to the rest.
                    try
                    {
                        await _agentsManager.UnregisterAsync(guest.AgentInstanceId, cancellationToken);
                        _logger.LogInformation($"Guest agent {guest.AgentInstanceId} has been unregistered");
                    }
                    catch (Exception exception)
                    {
                        _logger.LogError(exception, $"Failed to unregister guest agent {guest.AgentInstanceId}. {exception.Message}");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Failures outside the per-guest block, such as listing the guests, end this tick and
            // are recorded on the log operation rather than rethrown.
            logOp.SetErrorResult(ex);
        }
    }

    public void Dispose()
    {
        _timer?.Dispose();
    }
}
