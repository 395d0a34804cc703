using Cyleno.Reporter.Shared.Notifications;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    /// <summary>
    /// Pushes notifications to connected clients.
    /// </summary>
    public interface INotificationService : IDisposable
    {
        Task Notify(NotificationTopic topic, NotificationEventType eventType, object data, IEnumerable<string> clients);
        Task Notify(NotificationMessage message);
        /// <summary>
        /// The client ids returned here can be passed to Notify.
        /// </summary>
        IEnumerable<string> GetAllClients();
    }
}
