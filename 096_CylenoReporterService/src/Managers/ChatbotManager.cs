using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Enums;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Chatbot;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Chatbot;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The web API's side of Cyleno Intelligence: sign-in and the button's script through the chatbot
    /// service, its configuration (on/off, mode) in the reporter's configuration, and an access token with
    /// which the chatbot calls this web API as the user.
    /// </summary>
    public class ChatbotManager(IChatbotService chatbotService, IReporterConfiguration reporterConfiguration, IAccessTokenProvider tokenProvider) : IChatbotManager
    {
        /// <summary>The web-view report templates, one command each, by their names.</summary>
        public string[] GetTemplateCommands()
        {
            // Only web-view templates that have a display name appear, each name once, in sorted
            // order.
            using var context = new ReporterDbContext();
            return context.RsReportDefinitions
                .Where(d => d.ReportType == ReportTemplateType.WebView && d.DisplayName != null)
                .Select(d => d.DisplayName)
                .Distinct()
                .OrderBy(n => n)
                .ToArray();
        }

        public Task<ChatbotAuthenticateResponseInfo> AuthenticateAsync(ChatbotAuthenticateRequest request, string userSid, CancellationToken cancellationToken) =>
            chatbotService.AuthenticateAsync(request, userSid, cancellationToken);

        public async Task<ChatbotAccessTokenInfo> GetWebApiAccessTokenAsync(int userId, string userSid, CancellationToken cancellationToken)
        {
            var configuration = await reporterConfiguration.GetChatbotConfiguration(cancellationToken);
            // The token is issued in the user's sid and reporter id, so the chatbot acts with that
            // user's rights. The Service mode gets the advanced role, and every other mode gets
            // the base role.
            var pair = await tokenProvider.CreateTokenPair(new TokenRequestData
            {
                Login = "Chatbot",
                Sid = userSid,
                ReporterUserId = userId,
                Role = configuration.Mode == ChatbotMode.Service ? AccessTokenRole.ChatBotAdvanced : AccessTokenRole.ChatBotBase,
                TokenPurpose = "Chatbot"
            }, cancellationToken);
            // The expiry is read from the token's own exp claim without validating the token.
            // ValidTo is in UTC.
            return new ChatbotAccessTokenInfo
            {
                AccessToken = pair.JwtAccessToken,
                ExpirationDate = new JwtSecurityTokenHandler().ReadJwtToken(pair.JwtAccessToken).ValidTo
            };
        }

        /// <summary>
        /// Only the script is taken from the service's reply.
        /// </summary>
        public async Task<ChatbotJavaScriptComponentInfo> DownloadJavaScriptComponentAsync(string userSid, CancellationToken cancellationToken) =>
            new() { JavaScript = (await chatbotService.DownloadJavaScriptComponentAsync(userSid, cancellationToken)).JavaScript };

        public Task<ChatbotConfigurationInfo> GetConfigurationInfoAsync(CancellationToken cancellationToken) =>
            reporterConfiguration.GetChatbotConfiguration(cancellationToken);

        public Task SetConfigurationInfoAsync(ChatBotConfigurationRequest configurationRequest, CancellationToken cancellationToken) =>
            reporterConfiguration.SetChatbotConfiguration(configurationRequest.Enabled, configurationRequest.Mode, cancellationToken);

        public async Task<ChatbotServiceInfo> GetServiceInfo(CancellationToken requestCancel)
        {
            var info = await chatbotService.GetServiceInfoAsync(requestCancel);
            // The service's reply is copied field by field into the web API's own type.
            return new ChatbotServiceInfo
            {
                ChatbotApiUrl = info.ChatbotApiUrl,
                ChatbotEnabled = info.ChatbotEnabled,
                ChatbotMode = info.ChatbotMode,
                ProductName = info.ProductName,
                ProductVersion = info.ProductVersion
            };
        }
    }
}
