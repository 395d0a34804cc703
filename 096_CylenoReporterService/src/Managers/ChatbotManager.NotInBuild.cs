using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Infos.Chatbot;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IChatbotManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ChatbotManager : IChatbotManager
    {
        public string[] GetTemplateCommands() => throw new NotSupportedException("not part of this build");
        public Task<ChatbotAuthenticateResponseInfo> AuthenticateAsync(ChatbotAuthenticateRequest request, string userSid, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ChatbotAccessTokenInfo> GetWebApiAccessTokenAsync(int userId, string userSid, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ChatbotJavaScriptComponentInfo> DownloadJavaScriptComponentAsync(string userSid, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ChatbotConfigurationInfo> GetConfigurationInfoAsync(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task SetConfigurationInfoAsync(ChatBotConfigurationRequest configurationRequest, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ChatbotServiceInfo> GetServiceInfo(CancellationToken requestCancel) => throw new NotSupportedException("not part of this build");
    }
}
