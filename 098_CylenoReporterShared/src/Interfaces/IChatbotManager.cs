/*
 * Chatbot integration: authenticates a user by SID, issues a Web API access token, downloads the
 * JavaScript component, reads and writes configuration, returns service info and lists template
 * commands. Every call except GetTemplateCommands is asynchronous and takes a CancellationToken,
 * while GetTemplateCommands returns its string array directly.
 */
using Cyleno.Reporter.Shared.Infos.Chatbot;

namespace Cyleno.Reporter.Shared.Interfaces
{
    using System.Threading;
    using System.Threading.Tasks;

    public interface IChatbotManager
    {
        /// <summary>
        /// Gets available commands for reporting templates.
        /// </summary>
        string[] GetTemplateCommands();
        Task<ChatbotAuthenticateResponseInfo> AuthenticateAsync(ChatbotAuthenticateRequest request, string userSid, CancellationToken cancellationToken);
        Task<ChatbotAccessTokenInfo> GetWebApiAccessTokenAsync(int userId, string userSid, CancellationToken cancellationToken);
        Task<ChatbotJavaScriptComponentInfo> DownloadJavaScriptComponentAsync(string userSid, CancellationToken cancellationToken);
        Task<ChatbotConfigurationInfo> GetConfigurationInfoAsync(CancellationToken cancellationToken);
        Task SetConfigurationInfoAsync(ChatBotConfigurationRequest configurationRequest, CancellationToken cancellationToken);

        Task<ChatbotServiceInfo> GetServiceInfo(CancellationToken requestCancel);
    }
}
