using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;

namespace Cyleno.Reporter.CachingService.ReporterClient.Factory;

internal class ClientCache : IClientCache
{
	private record CachedClient(Key Key, ReporterItem ReporterItem);

	/// <summary>
	/// Value equality over both fields, so a change to either the URL or the thumbprint counts as a
	/// new key.
	/// </summary>
	private record struct Key(string Url, string? CertificateThumbprint);

	private readonly object _lock;
	private CachedClient? _cachedClient;
	private readonly List<ReporterItem> _replacedItems = new();
	private ILogger<ClientCache> _logger;

	public ClientCache(ILogger<ClientCache> logger)
	{
		this._logger = logger;
		_lock = new object();
	}

	public IReporterClient GetOrAdd(string url, string certificateThumbprint, Func<ReporterItem> creationAction)
	{
        // Check and replace run as one step, so concurrent callers cannot interleave
        // them.
        lock (_lock)
		{
			Key key = new Key(url, certificateThumbprint);
			if (_cachedClient is null || !_cachedClient.Key.Equals(key))
			{
				if (_cachedClient is not null)
				{
					_logger.LogInformation("Remove obsolete cached REST client for URL {URL} and certificate thumbprint {Certificate}",
                        _cachedClient.Key.Url, _cachedClient.Key.CertificateThumbprint);
					// The stale item is kept until the cache is disposed, as earlier callers may still use it.
					_replacedItems.Add(_cachedClient.ReporterItem);
				}
				ReporterItem newClient = creationAction();
				_cachedClient = new CachedClient(key, newClient);
                _logger.LogInformation("REST client saved to cache for URL {URL} and certificate thumbprint {Certificate}", url, certificateThumbprint);
			}
			// A later call with another key replaces this client in the cache.
			return _cachedClient.ReporterItem.Client;
		}
	}

	public void Dispose()
	{
		lock (_lock)
		{
            _cachedClient?.ReporterItem?.Dispose();
			_cachedClient = null;
			foreach (ReporterItem item in _replacedItems)
			{
				item.DisposeSafe(_logger);
			}
			_replacedItems.Clear();
		}
	}
}
