using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace SelvoVio
{
	/// <summary>
	/// Encrypts the secrets the suite stores (passwords, tokens, keys) with AES-256 under this
	/// installation's own key. A value is Base64 of a fresh random IV followed by the CBC ciphertext
	/// of its UTF-8 text. The key is 32 random bytes made on first use and kept beside the other
	/// private value (Entropy) in HKLM\SOFTWARE\Cyleno\Cyleno ONE\Private, value EncryptionKey; where
	/// there is no registry (Linux) in the file Cyleno/Cyleno ONE/encryption.key of the local
	/// application data folder.
	/// </summary>
	public static class Encryption
	{
		private const string PrivateKeyPath = @"SOFTWARE\Cyleno\Cyleno ONE\Private";
		private const string KeyValueName = "EncryptionKey";

		private static readonly Lazy<byte[]> Key = new Lazy<byte[]>(LoadOrCreateKey);

		public static string EncryptData(string data)
		{
			using Aes aes = Aes.Create();
			aes.Key = Key.Value;
			byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(data), aes.IV);
			byte[] result = new byte[aes.IV.Length + cipher.Length];
			aes.IV.CopyTo(result, 0);
			cipher.CopyTo(result, aes.IV.Length);
			return Convert.ToBase64String(result);
		}

		/// <summary>
		/// An empty value decrypts to an empty string; a value not made with this installation's key
		/// throws a CryptographicException.
		/// </summary>
		public static string DecryptData(string data)
		{
			if (string.IsNullOrEmpty(data))
			{
				return string.Empty;
			}
			byte[] raw = Convert.FromBase64String(data);
			using Aes aes = Aes.Create();
			aes.Key = Key.Value;
			int ivLength = aes.BlockSize / 8;
			if (raw.Length <= ivLength)
			{
				throw new CryptographicException("The encrypted value is too short.");
			}
			byte[] plain = aes.DecryptCbc(raw.AsSpan(ivLength), raw.AsSpan(0, ivLength));
			return Encoding.UTF8.GetString(plain);
		}

		private static byte[] LoadOrCreateKey()
		{
			if (OperatingSystem.IsWindows())
			{
				using RegistryKey key = Registry.LocalMachine.CreateSubKey(PrivateKeyPath);
				if (key.GetValue(KeyValueName) is byte[] stored && stored.Length == 32)
				{
					return stored;
				}
				byte[] created = RandomNumberGenerator.GetBytes(32);
				key.SetValue(KeyValueName, created, RegistryValueKind.Binary);
				return created;
			}

			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Cyleno", "Cyleno ONE");
			string path = Path.Combine(folder, "encryption.key");
			if (File.Exists(path))
			{
				byte[] stored = File.ReadAllBytes(path);
				if (stored.Length == 32)
				{
					return stored;
				}
			}
			Directory.CreateDirectory(folder);
			byte[] generated = RandomNumberGenerator.GetBytes(32);
			try
			{
				// CreateNew: when another process made the key first, its key is the one read and used.
				using FileStream stream = new FileStream(path, new FileStreamOptions { Mode = FileMode.CreateNew, Access = FileAccess.Write, UnixCreateMode = UnixFileMode.UserRead | UnixFileMode.UserWrite });
				stream.Write(generated);
				return generated;
			}
			catch (IOException) when (File.Exists(path))
			{
				return File.ReadAllBytes(path);
			}
		}
	}
}
