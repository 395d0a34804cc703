using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.NotificationBell;
using Cyleno.Reporter.Shared.Interfaces.NotificationBell;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// The notification bell: the service's notifications (set by its own parts, or added by the Monitor over
    /// gRPC, one per key: a notification added again under its key replaces the earlier one), kept while the
    /// service runs. A user who removes a notification no longer sees it; removing it by id removes it for all.
    /// </summary>
    public class NotificationBellService : INotificationBellService
    {
        /// <summary>
        /// Key null means the notification is never replaced by a later one. Source is null for
        /// notifications added by key, which therefore offer no action.
        /// </summary>
        private sealed record Entry(long Id, string Key, NotificationInfo Info, INotification Source)
        {
            /// <summary>
            /// The users who removed this notification for themselves. Only the keys matter.
            /// </summary>
            public ConcurrentDictionary<int, bool> RemovedFor { get; } = new();
        }

        private readonly ConcurrentDictionary<long, Entry> _notifications = new();
        private long _lastId;

        /// <summary>
        /// The result is a list copied now, newest first, so later additions and removals do not
        /// show in it.
        /// </summary>
        public Task<IQueryable<NotificationInfo>> GetNotifications(int userId)
            => Task.FromResult(_notifications.Values.Where(e => !e.RemovedFor.ContainsKey(userId))
                .OrderByDescending(e => e.Info.CreationDate).Select(e => e.Info).ToList().AsQueryable());

        public Task<NotificationInfo> GetNotification(long id, int userId)
            => Task.FromResult(Find(id, userId).Info);

        public Task<long> SetNotification(INotification notification)
            => Task.FromResult(Add(notification.Key, notification.Caption, notification.Description, null, notification.CreationDate, notification.Severity, notification));

        public Task<bool> TryRemoveNotification(long id) => Task.FromResult(_notifications.TryRemove(id, out _));

        /// <summary>
        /// False when the notification is gone or this user already removed it.
        /// </summary>
        public Task<bool> TryRemoveUserNotification(long id, int userId)
            => Task.FromResult(_notifications.TryGetValue(id, out var entry) && entry.RemovedFor.TryAdd(userId, true));

        /// <summary>Runs an action that the notification offers (a notification that the Monitor added offers none).</summary>
        public async Task ExecuteNotificationAction(long id, int userId, string action, IDictionary<string, object> parameters)
        {
            var entry = Find(id, userId);
            if (entry.Source == null || !entry.Source.GetActions().Contains(action))
                throw new BadRequestException($"The notification has no action \"{action}\"");
            await entry.Source.ExecuteAction(action, parameters);
        }

        public bool TryGetNotificationIdByKey(string key, out long id)
        {
            // Ids start at 1, because Increment runs from 0, so 0 means no notification has the
            // key.
            id = _notifications.Values.FirstOrDefault(e => e.Key == key)?.Id ?? 0;
            return id != 0;
        }

        public Task<long> AddNotification(string key, string caption, string description, DateTimeOffset date, NotificationSeverity severity)
            => Task.FromResult(Add(key, caption, description, null, date, severity, null));

        public Task<long> AddHostNotification(string key, string caption, string description, string hostName, DateTimeOffset date, NotificationSeverity severity)
            => Task.FromResult(Add(key, caption, description, hostName, date, severity, null));

        private long Add(string key, string caption, string description, string hostName, DateTimeOffset date, NotificationSeverity severity, INotification source)
        {
            // A null key skips the lookup, so such notifications pile up side by side.
            if (key != null && TryGetNotificationIdByKey(key, out var previous))
                _notifications.TryRemove(previous, out _);
            // Removed ids are never reused, so an id a client still holds cannot point at a later
            // notification.
            var id = Interlocked.Increment(ref _lastId);
            _notifications[id] = new Entry(id, key, new NotificationInfo
            {
                NotificationId = id, Caption = caption, Description = description, CreationDate = date.UtcDateTime, Severity = severity, HostName = hostName
            }, source);
            return id;
        }

        /// <summary>
        /// A notification the user removed counts as missing for that user only.
        /// </summary>
        private Entry Find(long id, int userId)
            => _notifications.TryGetValue(id, out var entry) && !entry.RemovedFor.ContainsKey(userId)
                ? entry
                : throw new ObjectNotFoundException($"Cannot find notification with ID \"{id}\"");
    }
}
