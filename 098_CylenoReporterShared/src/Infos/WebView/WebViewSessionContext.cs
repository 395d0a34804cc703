/*
 * Records a session id together with the local time at which the context was created. Both values
 * are fixed after construction.
 */
namespace Cyleno.Reporter.Shared.Infos.WebView
{
    public class WebViewSessionContext
    {
        public Guid SessionId { get; }

        public DateTimeOffset Refreshed { get; }

        public WebViewSessionContext(Guid sessionId)
        {
            SessionId = sessionId;
            Refreshed = DateTimeOffset.Now;
        }
    }
}
