using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.ResourceManagement.Enums;
using Cyleno.Reporter.ResourceManagement.Interfaces;

namespace Cyleno.Reporter.ResourceManagement.Impl;

public class CollectableResourceService<TKey, TContext> :
	PeriodicUpdateHostedService,
	ICollectableResourceStorage<TKey, TContext>
	where TKey : class, IEquatable<TKey>
	where TContext : class
{
	private ILogger  _expirationLogger;
	private TimeSpan _slidingExpiration;
	private TimeSpan _absoluteExpiration;
	private int      _resourceLimit;
	private bool     _isNegativeCacheEnabled;
	private const int InfinityResourceLimit = -1;
	private const int DefaultResourceLimit = 256;
	private readonly ILogger _logger;
	private readonly ConcurrentDictionary<TKey, ICollectableResource<TContext>> _resources;
	private readonly int                                                         _resourceCountLimit;
	private int                                                                  _resourceCount;

	public CollectableResourceService(ILogger  logger,
	                                  TimeSpan slidingExpiration,
	                                  TimeSpan absoluteExpiration,
	                                  TimeSpan outDateCheckPeriod,
	                                  int      resourceCountLimit = DefaultResourceLimit)
		: base(logger, outDateCheckPeriod)
	{
		_logger = logger;
		_expirationLogger = logger;
		_slidingExpiration = slidingExpiration;
		_absoluteExpiration = absoluteExpiration;
		// The limit is read under both names: the count check and the eviction loop.
		_resourceLimit = resourceCountLimit;
		_resourceCountLimit = resourceCountLimit;
		_resources = new ConcurrentDictionary<TKey, ICollectableResource<TContext>>();
	}

	public async Task<ICollectableResource<TContext>> GetResourceOrCreate(
		TKey                                               resourceKey,
		Func<Task<ICollectableResource<TContext>>> resourceSource)
	{
		if (_resources.TryGetValue(resourceKey, out ICollectableResource<TContext>? resource))
		{
			if (!await ResourceIsExpired(resource))
			{
				resource.Extend();
				return resource;
			}

			// The expired entry is removed by key and value, then a fresh one is built from
			// resourceSource.
			KeyValuePair<TKey, ICollectableResource<TContext>> kvpResourceToDischarge = new(resourceKey, resource);
			await RemoveResource(kvpResourceToDischarge).ConfigureAwait(false);
		}

		return await AppendResource(resourceKey, resourceSource);
	}

	public async Task<ICollectableResource<TContext>?> GetResource(Guid resourceId)
	{
		// Lookup by id scans every entry, so its cost grows with the cache size.
		ICollectableResource<TContext>? resource = _resources.Values.FirstOrDefault(r => r.ResourceId == resourceId);

		if (resource is not null && !await ResourceIsExpired(resource))
		{
			resource.Extend();
			return resource;
		}

		return null;
	}

	public async Task<ICollectableResource<TContext>?> GetResource(TKey resourceKey)
	{
		if (_resources.TryGetValue(resourceKey, out ICollectableResource<TContext>? resource))
		{
			if (await ResourceIsExpired(resource))
			{
				return null;
			}

			resource.Extend();
			return resource;
		}

		return null;
	}

	public async IAsyncEnumerable<ICollectableResource<TContext>> GetResourceScope(Guid resourceScope)
	{
		foreach ((TKey _, ICollectableResource<TContext> resource) in _resources)
		{
			if (resource.ScopeId != resourceScope)
				continue;

			bool expired = await ResourceIsExpired(resource);

			if (expired)
				continue;

			resource.Extend();

			yield return resource;
		}
	}

	public Task ReleaseResource(Guid resourceId)
	{
		foreach (KeyValuePair<TKey, ICollectableResource<TContext>> kvpResource in _resources)
		{
			if (kvpResource.Value.ResourceId == resourceId)
				return RemoveResource(kvpResource);
		}

		_logger.LogInformation("Resource to release \"{ResourceId}\" not found", resourceId);
		return Task.CompletedTask;
	}

	public async Task<ICollectableResource<TContext>?> ReleaseResource(TKey resourceKey)
	{
		if (!_resources.TryGetValue(resourceKey, out ICollectableResource<TContext>? resource))
			return null;

		return await RemoveResource(new KeyValuePair<TKey, ICollectableResource<TContext>>(resourceKey, resource));
	}

	public Task ReleaseResourceScope(Guid scopeId) => Task.WhenAll(
		_resources
			.Where(p => p.Value.ScopeId == scopeId)
			.Select(RemoveResource)!);

	public async Task ReleaseAllResources()
	{
		// A snapshot is taken so the loop walks a fixed list while entries are removed.
		foreach (KeyValuePair<TKey, ICollectableResource<TContext>> kvpResource in _resources.ToList())
		{
			await RemoveResource(kvpResource);
		}
	}

	public bool ResourceExists(Guid resourceId) =>
		_resources.Any(x => x.Value.ResourceId == resourceId);

	/// <summary>
	/// Returns true when at least one resource in the scope was extended, including expired ones
	/// that are not checked here.
	/// </summary>
	public bool ExtendResourceLifeTime(Guid scopeId)
	{
		var extended = false;
		var resourceInScope = _resources.Where(p => p.Value.ScopeId == scopeId);

		foreach (var kvpResource in resourceInScope)
		{
			kvpResource.Value.Extend();
			extended = true;
		}

		return extended;
	}

	/// <summary>
	/// Runs on the hosted service's timer and removes expired entries, disposing each one.
	/// </summary>
	protected override async Task PeriodicUpdate(CancellationToken cancellationToken)
	{
		foreach (KeyValuePair<TKey, ICollectableResource<TContext>> resourceKeyValuePair in _resources)
		{
			var discharge = await ResourceIsExpired(resourceKeyValuePair.Value);

			if (discharge)
				await RemoveResource(resourceKeyValuePair);
		}
	}

	private async Task<ICollectableResource<TContext>?> RemoveResource(
		KeyValuePair<TKey, ICollectableResource<TContext>> resourceKeyValuePair)
	{
		// Removal matches both key and value, so an entry replaced under the same key in the
		// meantime is left alone, and only one caller disposes a given entry.
		if (_resources.TryRemove(resourceKeyValuePair))
		{
			Interlocked.Decrement(ref _resourceCount);
			// The entry is taken out of the dictionary before disposal so no new lookup can return
			// a disposed resource.
			await resourceKeyValuePair.Value.DisposeAsync().ConfigureAwait(false);
			_logger.LogInformation("Resource has been removed \"{ResourceId}\"", resourceKeyValuePair.Key);
			return resourceKeyValuePair.Value;
		}

		return null;
	}

	private async Task<ICollectableResource<TContext>> AppendResource(
		TKey resourceKey, Func<Task<ICollectableResource<TContext>>> resourceSource)
	{
		ICollectableResource<TContext> resource =
			await resourceSource.Invoke().ConfigureAwait(false);
		ICollectableResource<TContext> result;

		if (_resources.TryAdd(resourceKey, resource))
		{
			result = resource;
		}
		else
		{
			// Another caller stored a resource under this key first; theirs is returned and the
			// one built here is not stored.
			result = _resources.GetOrAdd(resourceKey, resource);

			if (result != resource)
				return result;
		}

		// The count goes up only when this call's resource was stored, so a lost race does not
		// inflate it.
		if (Interlocked.Increment(ref _resourceCount) > _resourceLimit)
		{
			while (_resourceCountLimit > InfinityResourceLimit &&
			       _resources.Count > _resourceLimit)
			{
				// Evicts the entry with the earliest Created value, one per pass, until the
				// dictionary is back within the limit.
				var kvp = _resources.MinBy(kvp => kvp.Value.Created);
				await RemoveResource(kvp).ConfigureAwait(false);
			}
		}

		return result;
	}

	private async Task<bool> ResourceIsExpired(ICollectableResource<TContext> resource)
	{
		IResourceCollectionResult result = await resource.GetCollectionResult();

		switch (result.Status)
		{
			// Collections still running are never expired, however old they are.
			case ResourceStatus.None:
			case ResourceStatus.Collecting:
				_logger.LogInformation("The resource \"{ResourceId}\" is in collecting state", resource.ResourceId);
				return false;

			// Failed or cancelled collections stay cached under the normal expiry rules only while
			// negative caching is on; Deleted always falls through to the next case and is expired
			// at once.
			case ResourceStatus.Error or ResourceStatus.Canceled or ResourceStatus.Deleted
				when _isNegativeCacheEnabled
				     && result.Status is ResourceStatus.Error or ResourceStatus.Canceled:
				return IsExpired(resource, _slidingExpiration, _absoluteExpiration, _expirationLogger);

			case ResourceStatus.Error or ResourceStatus.Canceled or ResourceStatus.Deleted:
				_logger.LogInformation("The resource \"{ResourceId}\" is in a state of unavailability for use",
					resource.ResourceId);
				return true;

			case ResourceStatus.Ready:
				return IsExpired(resource, _slidingExpiration, _absoluteExpiration, _logger);

			// Any status added to the enum later must be handled here, or expiry checks throw.
			default:
				throw new ArgumentOutOfRangeException(nameof(result.Status), result.Status,
					"Unknown resource status.");
		}
	}

	/// <summary>
	/// A resource expires once its age since Created reaches the absolute lifetime, or once it was
	/// renewed and the time since Renewed reaches the sliding lifetime. A negative lifetime
	/// disables that check.
	/// </summary>
	internal static bool IsExpired(ICollectableResource<TContext> resource,
	                               TimeSpan                       slidingExpiration,
	                               TimeSpan                       absoluteExpiration,
	                               ILogger                        logger)
	{
		// Ticks are wrapped as a TimeSpan so they can be subtracted from Created and Renewed,
		// which are kept as TimeSpan offsets.
		var currentUtc = TimeSpan.FromTicks(DateTime.UtcNow.Ticks);

		if (absoluteExpiration.Ticks < InfinityResourceLimit
		    || currentUtc - resource.Created < absoluteExpiration)
		{
			// A resource never renewed is judged only by its absolute lifetime.
			if (resource.Renewed == TimeSpan.Zero)
				return false;

			if (slidingExpiration.Ticks < InfinityResourceLimit
			    || currentUtc - resource.Renewed < slidingExpiration)
			{
				return false;
			}
		}

		logger.LogInformation("Resource \"{ResourceId}\" is outdated.", resource.ResourceId);
		return true;
	}

	public override async ValueTask DisposeAsync()
	{
		_logger.LogInformation("Dispose resource storage hosted service.");

		foreach (KeyValuePair<TKey, ICollectableResource<TContext>> kvpResource in _resources)
		{
			await RemoveResource(kvpResource);
		}

		await base.DisposeAsync();

		GC.SuppressFinalize(this);
	}
}
