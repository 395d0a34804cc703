using System;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Interfaces.WebView;

namespace Cyleno.Reporter.Service.Services.WebView
{
    /// <summary>
    /// IWebViewSessionService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class WebViewSessionService : IWebViewSessionService
    {
        public Task<WebViewSessionContext> StartSession() => throw new NotSupportedException("not part of this build");
        public Task FinishSession(Guid sessionId) => throw new NotSupportedException("not part of this build");
        public Task<WebViewSessionContext> GetSession(Guid sessionId) => throw new NotSupportedException("not part of this build");
    }
}
