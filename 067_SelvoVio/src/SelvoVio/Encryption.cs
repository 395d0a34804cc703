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
#if NET48
			byte[] plainBytes = Encoding.UTF8.GetBytes(data);
			using ICryptoTransform encryptor = aes.CreateEncryptor();
			byte[] cipher = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
#else
			byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(data), aes.IV);
#endif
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
#if NET48
			byte[] iv = new byte[ivLength];
			Array.Copy(raw, iv, ivLength);
			aes.IV = iv;
			using ICryptoTransform decryptor = aes.CreateDecryptor();
			byte[] plain = decryptor.TransformFinalBlock(raw, ivLength, raw.Length - ivLength);
#else
			byte[] plain = aes.DecryptCbc(raw.AsSpan(ivLength), raw.AsSpan(0, ivLength));
#endif
			return Encoding.UTF8.GetString(plain);
		}

		private static byte[] NewKey()
		{
#if NET48
			byte[] key = new byte[32];
			using (RandomNumberGenerator random = RandomNumberGenerator.Create())
			{
				random.GetBytes(key);
			}
			return key;
#else
			return RandomNumberGenerator.GetBytes(32);
#endif
		}

		private static byte[] LoadOrCreateKey()
		{
			if (NativeMethods.IsWindows)
			{
				using RegistryKey key = Registry.LocalMachine.CreateSubKey(PrivateKeyPath);
				if (key.GetValue(KeyValueName) is byte[] stored && stored.Length == 32)
				{
					return stored;
				}
				byte[] created = NewKey();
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
			byte[] generated = NewKey();
			try
			{
				// CreateNew: when another process made the key first, its key is the one read and used.
#if NET48
				using FileStream stream = new FileStream(path, FileMode.CreateNew, FileAccess.Write);
				stream.Write(generated, 0, generated.Length);
#else
				using FileStream stream = new FileStream(path, new FileStreamOptions { Mode = FileMode.CreateNew, Access = FileAccess.Write, UnixCreateMode = UnixFileMode.UserRead | UnixFileMode.UserWrite });
				stream.Write(generated);
#endif
				return generated;
			}
			catch (IOException) when (File.Exists(path))
			{
				return File.ReadAllBytes(path);
			}
		}
	}
}
