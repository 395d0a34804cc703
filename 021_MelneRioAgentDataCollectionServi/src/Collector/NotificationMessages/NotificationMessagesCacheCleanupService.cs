/*
 * Trims the local notification cache in the background, removing messages that the queue has
 * already saved to the main database. At each interval it reads the queue's last saved message id
 * and adds it to a list of candidate ids. It then tries these ids from newest to oldest, asking
 * the cache to remove that message and every message before it, and stops at the first id that
 * removes anything. When the cache is turned off in the configuration, the service returns at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.DataCollectionService.CacheDb.Repositories;
using MelneRio.Collector.Vcf.Proxy.Common.Extensions;

namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages
{
    public class NotificationMessagesCacheCleanupService : BackgroundService
    {
        private readonly INotificationMessageCacheRepository _notificationMessageCacheRepository;
        private readonly INotificationMessageQueue _notificationMessageQueue;
        private readonly IOptions<DataCollectionServiceConfig> _config;
        private readonly ILogger<NotificationMessagesCacheCleanupService> _logger;

        public NotificationMessagesCacheCleanupService(
            INotificationMessageCacheRepository notificationMessageCacheRepository,
            INotificationMessageQueue notificationMessageQueue,
            IOptions<DataCollectionServiceConfig> config,
            ILogger<NotificationMessagesCacheCleanupService> logger)
        {
            _notificationMessageCacheRepository = notificationMessageCacheRepository;
            _notificationMessageQueue = notificationMessageQueue;
            _config = config;
            _logger = logger;
        }

        protected override async Task ExecuteAsync(CancellationToken cancellationToken)
        {
            if (_config.Value.NotificationMessagesCacheDisabled)
            {
                return;
            }

            _logger.Information("Starting cleanup of notification messages cache");
            var messagesToRemove = new List<Guid>();

            while (!cancellationToken.IsCancellationRequested)
            {
                try
                {
                    await Task.Delay(TimeSpan.FromMilliseconds(_config.Value.NotificationMessagesCacheCleanupInterval), cancellationToken);

                    // Stays null until the queue has saved its first batch, and the round is
                    // skipped until then.
                    var lastSavedMessageId = _notificationMessageQueue.LastSavedMessageId;

                    if (!lastSavedMessageId.HasValue)
                    {
                        continue;
                    }

                    // Keeps an id from being added twice when no new batch was saved between
                    // rounds.
                    if (!messagesToRemove.Contains(lastSavedMessageId.Value))
                    {
                        messagesToRemove.Add(lastSavedMessageId.Value);
                    }

                    var removedAmount = 0;

                    // Goes from newest to oldest, so one successful removal also covers every
                    // older id. If an id removes nothing, the next older id is tried.
                    for (var i = messagesToRemove.Count; i > 0; i--)
                    {
                        var messageId = messagesToRemove[i - 1];
                        _logger.LogDebug($"Trying to clear notification messages from cache for {messageId}");

                        removedAmount = await _notificationMessageCacheRepository.RemoveNotificationAndAllBeforeAsync(messageId, cancellationToken);

                        if (removedAmount > 0)
                        {
                            // Keeps only the ids newer than the one that worked. With [a, b, c],
                            // where c removes nothing and b removes 5, the list becomes [c], and c
                            // is tried again in the next round.
                            messagesToRemove = messagesToRemove.Skip(i).ToList();
                            break;
                        }
                    }

                    // The remaining count is logged every round, even when nothing was removed.
                    var count = await _notificationMessageCacheRepository.CountAsync(cancellationToken);
                    var message = $"In the notification messages cache left {count} records";

                    if (removedAmount > 0)
                    {
                        message += $" after removed {removedAmount} records";
                    }

                    _logger.Information(message);
                }
                catch (Exception e)
                {
                    _logger.Error(e, "Failed to cleanup the notification messages cache");
                }
            }

            _logger.Information("Stopping cleanup of notification messages cache");
        }
    }
}
