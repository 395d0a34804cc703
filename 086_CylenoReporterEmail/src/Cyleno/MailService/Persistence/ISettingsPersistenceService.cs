using Cyleno.MailService.MailApi;

namespace Cyleno.MailService.Persistence;

/// <summary>
/// Where the mail service keeps its registered servers and the sign-in requests it waits on.
/// </summary>
public interface ISettingsPersistenceService
{
    MailServerSettings GetServer(string serverId);

    void SaveServer(MailServerSettings server);

    void DeleteServer(string serverId);

    void SaveSignInRequest(string requestId, PrepareSignInRequest request);

    /// <summary>
    /// Returns and forgets the request, or null when it is unknown.
    /// </summary>
    PrepareSignInRequest TakeSignInRequest(string requestId);
}
