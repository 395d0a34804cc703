/*
 * Decides when to vacuum the database from queue size and elapsed time. Callers report the total
 * notification count before each enqueue and after each dequeue. A count at or below the threshold
 * starts an under-threshold timer, and a count above it clears the timer. Each report then checks
 * whether the count has stayed under the threshold longer than the configured period and the last
 * vacuum is older than the interval. If both hold, it runs the provider's vacuum, one run at a
 * time under a semaphore. With no registered vacuum performer, every method returns at once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace MelneRio.Agent.DataCollectionService.EF.Vacuum
{
    public class DbVacuumManager : IDbVacuumManager
    {
        private readonly IDbProviderVacuumPerformer? _vacuumPerformer;
        private readonly object _lock = new object();
        private readonly ILogger<DbVacuumManager> _logger;
        /// <summary>
        /// Serializes vacuum runs across concurrent callers; _lock only guards the timer
        /// transitions.
        /// </summary>
        private readonly SemaphoreSlim _vacuumSemaphore = new(1, 1);
        private readonly long _messagesThreshold;
        private readonly TimeSpan _vacuumInterval;
        private readonly TimeSpan _underThresholdPeriod;

        /// <summary>
        /// Set when the count first drops to or below the threshold, and null while it is above it.
        /// </summary>
        private DateTime? _underThresholdSince;
        /// <summary>
        /// Null until the first successful vacuum, so the first vacuum does not wait for the
        /// interval.
        /// </summary>
        private DateTime? _lastVacuumOn;

        public DbVacuumManager(
            IServiceProvider serviceProvider,
            IOptions<DataCollectionServiceConfig> dataCollectionServiceConfig,
            ILogger<DbVacuumManager> logger)
        {
            _vacuumPerformer = serviceProvider.GetService<IDbProviderVacuumPerformer>();
            _logger = logger;

            if (dataCollectionServiceConfig.Value.DbVacuumNotificationsThresholdPercents <= 0 ||
                dataCollectionServiceConfig.Value.DbVacuumNotificationsThresholdPercents > 100)
            {
                throw new ArgumentOutOfRangeException(
                    nameof(dataCollectionServiceConfig.Value.DbVacuumNotificationsThresholdPercents),
                    $"{nameof(dataCollectionServiceConfig.Value.DbVacuumNotificationsThresholdPercents)} must be in range (0, 100]");
            }

            _vacuumInterval = TimeSpan.FromHours(dataCollectionServiceConfig.Value.DbVacuumIntervalHours);
            _underThresholdPeriod = TimeSpan.FromSeconds(dataCollectionServiceConfig.Value.DbVacuumUnderThresholdPeriodSeconds);
            // Example: 10000 items at 25 percent gives 10000 * 25 * 0.01 = 2500; the cast
            // truncates any fraction toward zero.
            _messagesThreshold = (long)(dataCollectionServiceConfig.Value.ThrottlingConditionItemsCount
                * dataCollectionServiceConfig.Value.DbVacuumNotificationsThresholdPercents * 0.01);
        }

        public async Task BeforeNotificationEnqueueAsync(long totalNotificationsCount, CancellationToken cancellationToken)
        {
            if (_vacuumPerformer == null)
            {
                return;
            }

            // The first check skips locking in the common case, and the check inside the lock
            // ensures only one caller clears the timer and logs.
            if (_underThresholdSince.HasValue && totalNotificationsCount > _messagesThreshold)
            {
                lock (_lock)
                {
                    if (_underThresholdSince.HasValue && totalNotificationsCount > _messagesThreshold)
                    {
                        _underThresholdSince = null;
                        _logger.Information($"Amount of messages increased above the vacuum threshold ({totalNotificationsCount}/{_messagesThreshold})");
                    }
                }
            }

            await this.PerformVacuumIfNeededAsync(cancellationToken);
        }

        public async Task AfterNotificationDequeueAsync(long totalNotificationsCount, CancellationToken cancellationToken)
        {
            if (_vacuumPerformer == null)
            {
                return;
            }

            // A count equal to the threshold counts as under it. Only the first such report starts
            // the timer, and later ones keep the original start time.
            if (!_underThresholdSince.HasValue && totalNotificationsCount <= _messagesThreshold)
            {
                lock (_lock)
                {
                    if (!_underThresholdSince.HasValue && totalNotificationsCount <= _messagesThreshold)
                    {
                        _underThresholdSince = DateTime.UtcNow;
                        _logger.Information($"Amount of messages decreased below the vacuum threshold ({totalNotificationsCount}/{_messagesThreshold})");
                    }
                }
            }

            await this.PerformVacuumIfNeededAsync(cancellationToken);
        }

        private async Task PerformVacuumIfNeededAsync(CancellationToken cancellationToken)
        {
            if (_vacuumPerformer == null)
            {
                return;
            }

            if (this.ShouldPerformVacuum())
            {
                // The wait happens outside the try, so a cancelled wait throws to the caller and
                // never reaches Release.
                await _vacuumSemaphore.WaitAsync(cancellationToken);

                try
                {
                    // Checked again after acquiring the semaphore, because another caller may have
                    // just vacuumed and set _lastVacuumOn.
                    if (this.ShouldPerformVacuum())
                    {
                        _logger.Information($"Last vacuum was on {_lastVacuumOn}, performing vacuum now.");
                        await _vacuumPerformer.PerformVacuumAsync(cancellationToken);
                        _lastVacuumOn = DateTime.UtcNow;
                        _logger.Information("Vacuum performed successfully.");
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged and swallowed. _lastVacuumOn stays unchanged, so a later
                    // report retries.
                    _logger.Error(ex, $"Failed to perform vacuum.");
                }
                finally
                {
                    _vacuumSemaphore.Release();
                }
            }
        }

        private bool ShouldPerformVacuum()
        {
            // Example with a 24-hour interval and a 60-second period: last vacuum 25 hours ago and
            // under the threshold for 90 seconds gives true; under the threshold for only 30
            // seconds, or a cleared timer, gives false.
            return (!_lastVacuumOn.HasValue || DateTime.UtcNow - _lastVacuumOn.Value > _vacuumInterval) &&
                   _underThresholdSince.HasValue && DateTime.UtcNow - _underThresholdSince.Value > _underThresholdPeriod;
        }
    }
}
