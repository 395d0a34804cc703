using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Notifications;

namespace Cyleno.Reporter.Shared.Interfaces
{
    /// <summary>
    /// Wraps the real-time hub so that callers depend only on this single send operation.
    /// </summary>
    public interface IHubContextWrapper
    {
        /// <summary>
        /// Sends a <see cref="NotificationData"/> to a list of clients.
        /// </summary>
        /// <param name="clientIds">The list of client IDs to send the message to.</param>
        /// <param name="data">message data</param>
        Task Send(IReadOnlyList<string> clientIds, NotificationData data);
    }
}
