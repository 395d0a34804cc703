using System.Collections.Generic;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Infos;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface ICurrentRequestContext
    {
        /// <summary>
        /// Identifies the connection this request arrived on.
        /// </summary>
        string RequestConnectionId { get; }

        bool RequestIsNotificationConnection { get; }
        string RequestPath { get; }
        
        GrpcAuditInfo GrpcAuditInfo { get; set; }

        /// <summary>
        /// Lists the notification clients other than the current connection.
        /// </summary>
        IEnumerable<string> GetClientsExceptCurrent(INotificationService notificationService);

        /// <summary>
        /// Same as above, limited to one user's clients.
        /// </summary>
        IEnumerable<string> GetUserClientsExceptCurrent(INotificationService notificationService, int userId);

        /// <summary>
        /// The "Try" prefix marks a method that may return no user.
        /// </summary>
        AuditUser TryGetAuditUser();

        UserInfo GetUserInfo();

        /// <summary>
        /// Obtains IP address and port number of the remote party
        /// </summary>
        string GetRemoteAddress();

        /// <summary>
        /// Obtains client fingerprint in a "not-authenticated" request
        /// </summary>
        /// <returns>Fingerprint or <c>null</c> if invoked in authenticated request</returns>
        WebClientFingerprint TryGetClientFingerprint();

        /// <summary>
        /// Returns the access token of the current request.
        /// </summary>
        string GetAccessToken();

        string GetProtectionToken();
    }
}
