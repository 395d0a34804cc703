namespace Cyleno.Reporter.Service.Managers.CacheServices;

/// <summary>
/// The cache of the data sets that web views read (WebViewDataSetCache); nothing in this build reads it.
/// </summary>
public interface IWebViewDataSetCache
{
}
