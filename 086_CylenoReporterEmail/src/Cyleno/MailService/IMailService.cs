using System.Threading;
using System.Threading.Tasks;
using Cyleno.MailService.MailApi;

namespace Cyleno.MailService;

public interface IMailService
{
    /// <summary>
    /// Registers the server under its Id, replacing one with the same Id.
    /// </summary>
    Task CreateMailServerAsync(MailServerSettings server, CancellationToken cancel = default);

    Task DeleteMailServerAsync(string serverId, CancellationToken cancel = default);

    Task SendMessageAsync(string serverId, MailMessage message, CancellationToken cancel = default);

    /// <summary>
    /// Connects and signs in with the settings without registering them; throws MailApiException.
    /// </summary>
    Task TestMailServerSettingsAsync(MailServerSettings server, CancellationToken cancel = default);
}
