/*
 * Issues single-use random authorization codes, each a 256-byte random key plus a UTC issue time,
 * and keeps them in memory per user until they expire or are redeemed. CAuthorizationCode holds
 * the key and time and round-trips them through a length-prefixed binary form encoded as Base64.
 * CAuthorizationCodeContext attaches a username and lifetime to a code.
 * CAuthorizationCodeWhiteListHolder issues codes through CreateNewCode and consumes them through
 * Authenticate, pruning expired entries at the start of each call under one lock.
 */
using System;
using System.Linq;
using System.IO;
using System.Security.Cryptography;

using Cyleno.Reporter.CachingService.Logging;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
	public sealed class CAuthorizationCode
	{
		public byte[] Key { get; }
		public DateTime IssuedTimeUtc { get; }

		/// <summary>
		/// Rejects a null key, a key of any length other than KeyLength, and a time whose Kind is
		/// not Utc. Every instance therefore has a 256-byte key and a UTC time. The key array is
		/// stored as given, not copied here.
		/// </summary>
		public CAuthorizationCode(byte[] key, DateTime issuedTimeUtc)
		{
			if (key == null)
			{
				throw new ArgumentException("Failed to create authorization code: key is empty.");
			}

			if (key.Length != KeyLength)
			{
				throw new ArgumentException("Failed to create authorization code: key is invalid.");
			}

			if (issuedTimeUtc.Kind != DateTimeKind.Utc)
			{
				throw new ArgumentException($"Failed to create authorization code: invalid issued time kind '{issuedTimeUtc.Kind}'.");
			}

			this.Key = key;
			this.IssuedTimeUtc = issuedTimeUtc;
		}

		/// <summary>
		/// The issue time is taken before the key is filled from the cryptographic random
		/// generator.
		/// </summary>
		public static CAuthorizationCode CreateNew()
		{
			DateTime issuedTimeUtc = DateTime.UtcNow;

			byte[] key = new byte[KeyLength];
			using (RandomNumberGenerator allocator = RandomNumberGenerator.Create())
			{
				allocator.GetBytes(key);
			}

			return new CAuthorizationCode(key, issuedTimeUtc);
		}

		/// <summary>
		/// Two codes match only when both the key bytes and the issue time are equal; obj must not
		/// be null.
		/// </summary>
		public bool IsKeyEquals(CAuthorizationCode obj)
		{
			return Key.SequenceEqual(obj.Key) &&
				IssuedTimeUtc.Equals(obj.IssuedTimeUtc);
		}

		/// <summary>
		/// Layout is the 4-byte key length, the key, the 4-byte length of the tick array (8), then
		/// the ticks in BitConverter's machine byte order. A 256-byte key gives 4+256+4+8 = 272
		/// bytes before Base64.
		/// </summary>
		public string SerializeToBase64()
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				using (BinaryWriter streamWriter = new BinaryWriter(memoryStream))
				{
					streamWriter.Write(Key.Length);
					streamWriter.Write(Key);
					byte[] timeUtcBytes = BitConverter.GetBytes(IssuedTimeUtc.Ticks);
					streamWriter.Write(timeUtcBytes.Length);
					streamWriter.Write(timeUtcBytes);

					return Convert.ToBase64String(memoryStream.ToArray());
				}
			}
		}

		/// <summary>
		/// Any failure, such as bad Base64, truncated data, a wrong key length or out-of-range
		/// ticks, is logged and reported as false with a null value.
		/// </summary>
		public static bool TryDeserializeFromBase64(string base64, out CAuthorizationCode value)
		{
			try
			{
				value = DeserializeFromBase64(base64);
				return true;
			}
			catch (Exception ex)
			{
				Log.Exception(ex, "Failed to deserialize authorization code.");
				value = null;
				return false;
			}
		}

		/// <summary>
		/// Reads the layout written by SerializeToBase64, taking both length prefixes from the
		/// input. If the data runs short, ReadBytes returns fewer bytes, and then the constructor's
		/// length check or BitConverter throws.
		/// </summary>
		public static CAuthorizationCode DeserializeFromBase64(string base64)
		{
			if (string.IsNullOrEmpty(base64))
			{
				throw new ArgumentNullException("Value is empty.");
			}

			using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(base64)))
			{
				using (BinaryReader streamReader = new BinaryReader(memoryStream))
				{
					int keyLength = streamReader.ReadInt32();
					byte[] key = streamReader.ReadBytes(keyLength);

					int timeBytesLength = streamReader.ReadInt32();
					long timeUtcTicks = BitConverter.ToInt64(streamReader.ReadBytes(timeBytesLength));
					// Ticks outside the DateTime range throw here. The kind is forced to Utc, so
					// the constructor's kind check passes.
					DateTime issuedTimeUtc = new DateTime(timeUtcTicks, DateTimeKind.Utc);

					return new CAuthorizationCode(key, issuedTimeUtc);
				}
			}
		}

		// Members
		public const int KeyLength = 256; // allocated bytes
	}

	/// <summary>
	/// Binds a code to the username it was issued for and to the lifetime after which it expires;
	/// code itself is not null-checked.
	/// </summary>
	public sealed class CAuthorizationCodeContext
	{
		public CAuthorizationCode Code { get; }
		public string Username { get; }
		public TimeSpan Lifetime { get; }

		public CAuthorizationCodeContext(CAuthorizationCode code, string username, TimeSpan lifetime)
		{
			if (string.IsNullOrEmpty(username))
			{
				throw new ArgumentException("Failed to create authorization code: username is empty.");
			}

			this.Code = code;
			this.Username = username;
			this.Lifetime = lifetime;
		}

		public static CAuthorizationCodeContext CreateNew(string username, TimeSpan lifetime)
		{
			CAuthorizationCode code = CAuthorizationCode.CreateNew();

			return new CAuthorizationCodeContext(code, username, lifetime);
		}

		/// <summary>
		/// The boundary counts as expired: issued at 10:00 with a 5-minute lifetime, the code is
		/// expired at exactly 10:05:00.
		/// </summary>
		public bool IsExpired(DateTime nowUtc)
		{
			return (this.Code.IssuedTimeUtc + Lifetime) <= nowUtc;
		}
	}

	public sealed class CAuthorizationCodeWhiteListHolder
	{
		public CAuthorizationCodeWhiteListHolder(TimeSpan codeLifetime)
		{
			this._codeLifetime = codeLifetime;
			this._lock = new object();
			this._issuedCodes = new List<CAuthorizationCodeContext>();
		}

		/// <summary>
		/// Prunes expired entries first, then refuses a new code whose key and issue time both
		/// equal a stored one. It stores the code with the holder's fixed lifetime.
		/// </summary>
		public CAuthorizationCode CreateNewCode(string username)
		{
			DateTime nowUtc = DateTime.UtcNow;

			lock (_lock)
			{
				ClearExpiredCodesImpl(nowUtc);

				CAuthorizationCode newCode = CAuthorizationCode.CreateNew();
				var exists = _issuedCodes.Any(x => x.Code.IsKeyEquals(newCode));
				if (exists)
				{
					throw new InvalidOperationException("Failed to create new authorization code: the existing one is already added.");
				}

				_issuedCodes.Add(new CAuthorizationCodeContext(newCode, username, _codeLifetime));

				return newCode;
			}
		}

		/// <summary>
		/// A code works once: a matching entry is removed before its expiry is checked, so a second
		/// call with the same code returns false.
		/// </summary>
		public bool Authenticate(CAuthorizationCode code, out string username)
		{
			DateTime nowUtc = DateTime.UtcNow;
			lock (_lock)
			{
				ClearExpiredCodesImpl(nowUtc);

				int contextIndex = _issuedCodes.FindIndex(x => x.Code.IsKeyEquals(code));
				if (contextIndex < 0)
				{
					username = null;
					return false;
				}

				CAuthorizationCodeContext context = _issuedCodes[contextIndex];
				_issuedCodes.RemoveAt(contextIndex);

				if (context.IsExpired(nowUtc))
				{
					username = null;
					return false;
				}

				username = context.Username;
				return true;
			}
		}

		/// <summary>
		/// The caller must hold _lock. If nothing has expired it returns without allocating.
		/// Otherwise it swaps in a new list of the live entries, which is why _issuedCodes is not
		/// readonly.
		/// </summary>
		private void ClearExpiredCodesImpl(DateTime nowUtc)
		{
			if (!_issuedCodes.Any(x => x.IsExpired(nowUtc)))
			{
				return;
			}

			List<CAuthorizationCodeContext> notExpiredCodes = new List<CAuthorizationCodeContext>(_issuedCodes.Count);
			foreach (CAuthorizationCodeContext context in _issuedCodes)
			{
				if (!context.IsExpired(nowUtc))
				{
					notExpiredCodes.Add(context);
				}
			}

			this._issuedCodes = notExpiredCodes;
		}

		private readonly TimeSpan _codeLifetime;
		private readonly object _lock;

		private List<CAuthorizationCodeContext> _issuedCodes; // synchronized
	}
}
