using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
	/// <summary>
	/// Stores valid refresh token description, instance of this class can be created as Singleton
	/// </summary>
	public sealed class CTokenWhiteListHolder
	{
		public CTokenWhiteListHolder()
		{
		}

		/// <summary>
		/// Adds refresh token, throws if token already exists
		/// </summary>
		/// <param name="tokenId">Refresh token identifier</param>
		/// <param name="expires">Refresh token expiration time</param>
		public void AddToken(Guid tokenId, DateTime expires)
		{
			ClearExpired();
			// Reusing a token id that is still stored throws.
			if (!_tokenDictionary.TryAdd(tokenId, expires))
			{
				throw new ArgumentException("Refresh token already exists");
			}
		}

		/// <summary>
		/// Removes refresh token, returns 'false' if token was not found
		/// </summary>
		/// <param name="tokenId">Refresh token identifier</param>
		public bool ReleaseToken(Guid tokenId)
		{
			ClearExpired();
			// Returns false for ids never added, already released or already pruned as expired.
			return _tokenDictionary.TryRemove(tokenId, out DateTime _);
		}

		private void ClearExpired()
		{
			// Tokens expiring within the next 5 seconds are dropped early, so a token about to
			// expire in transit is not accepted.
			var networkingGap = TimeSpan.FromSeconds(5);
			foreach (var kvp in _tokenDictionary.Where(kvp => kvp.Value < DateTimeOffset.UtcNow + networkingGap))
			{
				_tokenDictionary.TryRemove(kvp.Key, out _);
			}
		}

		private readonly ConcurrentDictionary<Guid, DateTime> _tokenDictionary = new ConcurrentDictionary<Guid, DateTime>();
	}
}
