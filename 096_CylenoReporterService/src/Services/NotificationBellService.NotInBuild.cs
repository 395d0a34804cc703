using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.NotificationBell;
using Cyleno.Reporter.Shared.Interfaces.NotificationBell;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// INotificationBellService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class NotificationBellService : INotificationBellService
    {
        public Task<IQueryable<NotificationInfo>> GetNotifications(int userId) => throw new NotSupportedException("not part of this build");
        public Task<NotificationInfo> GetNotification(long id, int userId) => throw new NotSupportedException("not part of this build");
        public Task<long> SetNotification(INotification notification) => throw new NotSupportedException("not part of this build");
        public Task<bool> TryRemoveNotification(long id) => throw new NotSupportedException("not part of this build");
        public Task<bool> TryRemoveUserNotification(long id, int userId) => throw new NotSupportedException("not part of this build");
        public Task ExecuteNotificationAction( long id, int userId, string action, IDictionary<string, object> parameters) => throw new NotSupportedException("not part of this build");
        public bool TryGetNotificationIdByKey(string key, out long id) => throw new NotSupportedException("not part of this build");
        public Task<long> AddNotification(string key, string caption, string description, DateTimeOffset date, NotificationSeverity severity) => throw new NotSupportedException("not part of this build");
        public Task<long> AddHostNotification(string key, string caption, string description, string hostName, DateTimeOffset date, NotificationSeverity severity) => throw new NotSupportedException("not part of this build");
    }
}
