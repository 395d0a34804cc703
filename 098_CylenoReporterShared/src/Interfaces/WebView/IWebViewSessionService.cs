using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.WebView;

namespace Cyleno.Reporter.Shared.Interfaces.WebView
{
    /// <summary>
    /// Web view sessions: a session scopes the report data a web view collects until it is finished.
    /// </summary>
    public interface IWebViewSessionService
    {
        Task<WebViewSessionContext> StartSession();

        Task FinishSession(Guid sessionId);

        Task<WebViewSessionContext> GetSession(Guid sessionId);
    }
}
