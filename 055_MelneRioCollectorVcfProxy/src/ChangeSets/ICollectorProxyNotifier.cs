namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

/// <summary>
/// Dispatches queued agent notifications to the proxy stubs until disposed.
/// </summary>
public interface ICollectorProxyNotifier : IDisposable
{
}
