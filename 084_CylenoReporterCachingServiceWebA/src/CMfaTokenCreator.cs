/*
 * Builds an MFA token by hashing 32 random bytes followed by the UTF-8 text of the username and
 * the current UTC time with SHA-256. The uppercase hex digest is then returned as Base64 of its
 * UTF-8 bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
	public sealed class CMfaTokenCreator : IMfaTokenCreator
	{
		public CMfaTokenCreator()
		{
		}

		/// <summary>
		/// Generate token to send to user for confirming session creation.
		/// </summary>
		public string CreateToken(string username)
		{
			byte[] Key = new byte[32];
			using (RandomNumberGenerator reporterId = RandomNumberGenerator.Create())
			{
				reporterId.GetBytes(Key);
			}

			string info = username + " at [" + DateTime.UtcNow.ToString() + "]";
			List<byte> bytes = new List<byte>();
			bytes.AddRange(Key);
			bytes.AddRange(Encoding.UTF8.GetBytes(info));

			using (SHA256 sha256Hash = SHA256.Create())
			{
				byte[] data = sha256Hash.ComputeHash(bytes.ToArray());

				StringBuilder sBuilder = new StringBuilder();
				foreach (byte part in data)
				{
					sBuilder.Append(part.ToString("X2"));
				}

				string code = sBuilder.ToString();
				// The 64-character hex digest becomes an 88-character Base64 string.
				return Convert.ToBase64String(Encoding.UTF8.GetBytes(code));
			}
		}
	}
}
