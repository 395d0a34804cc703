/*
 * Pushes notifications to clients, either by topic and event type or as a prepared message, and
 * lists the client ids used to address them.
 */
using Cyleno.Reporter.Shared.Notifications;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface INotificationService : IDisposable
    {
        /// <summary>
        /// Null clients means every connected client.
        /// </summary>
        Task Notify(NotificationTopic topic, NotificationEventType eventType, object data = null, IEnumerable<string> clients = null);
        Task Notify(NotificationMessage message);
        IEnumerable<string> GetAllClients();
    }
}
