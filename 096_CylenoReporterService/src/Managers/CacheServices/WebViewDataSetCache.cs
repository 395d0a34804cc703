namespace Cyleno.Reporter.Service.Managers.CacheServices;

/// <summary>
/// See IWebViewDataSetCache.
/// </summary>
public class WebViewDataSetCache : IWebViewDataSetCache
{
}
