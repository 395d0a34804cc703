using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Dtos.Chatbot;
using Cyleno.Reporter.Shared.Infos.Chatbot;
using Cyleno.Reporter.Shared.Interfaces.Chatbot;

namespace Cyleno.Reporter.Service.Services.Chatbot
{
    /// <summary>
    /// IChatbotService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ChatbotService : IChatbotService
    {
        public Task<ChatbotAuthenticateResponseInfo> AuthenticateAsync(ChatbotAuthenticateRequest request, string userSid, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ChatbotJavaScriptComponentDto> DownloadJavaScriptComponentAsync(string userSid, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ChatbotServiceInfoDto> GetServiceInfoAsync(CancellationToken requestCancel) => throw new NotSupportedException("not part of this build");
        public void Dispose()
        {
        }
    }
}
