/*
 * Sends an EmailMessage, reports whether the message has any recipient, and checks whether email
 * settings are configured. Only sending is cancellable, and its token defaults.
 */
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Email;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IEmailService
    {
        Task SendAsync(EmailMessage emailMessage, CancellationToken cancellationToken = default);

        bool HaveAnyRecipient(EmailMessage emailMessage);
        Task<CheckingResult> CheckEmailSettingsConfiguredAsync();
    }
}
