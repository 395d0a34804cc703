using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.ResourceManagement.Reporter;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Interfaces.WebView;

namespace Cyleno.Reporter.Service.Services.WebView
{
    /// <summary>
    /// The web-view sessions of the report viewers: the report data prepared in a session (its resources, scoped by
    /// the session) lives until the session finishes. A session that is not open (never started, finished, or
    /// lost with a restart of the service) is refused as gone.
    /// </summary>
    public class WebViewSessionService : IWebViewSessionService
    {
        private readonly ConcurrentDictionary<Guid, WebViewSessionContext> _sessions = new();
        private readonly ICollectableResourceStorage<WebViewResourceKey, WebViewContextDto> _resources;

        public WebViewSessionService(ICollectableResourceStorage<WebViewResourceKey, WebViewContextDto> resources)
        {
            _resources = resources;
        }

        public Task<WebViewSessionContext> StartSession()
        {
            var session = new WebViewSessionContext(Guid.NewGuid());
            _sessions[session.SessionId] = session;
            return Task.FromResult(session);
        }

        public async Task FinishSession(Guid sessionId)
        {
            if (_sessions.TryRemove(sessionId, out _))
                await _resources.ReleaseResourceScope(sessionId);
        }

        /// <summary>The open session, refreshed.</summary>
        public Task<WebViewSessionContext> GetSession(Guid sessionId)
        {
            if (!_sessions.ContainsKey(sessionId))
                throw new WebViewInvalidSessionException($"The web view session \"{sessionId}\" is not open");
            return Task.FromResult(_sessions[sessionId] = new WebViewSessionContext(sessionId));
        }
    }
}
