using System;
using System.Security.Cryptography;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.Security.Encryption
{
	/// <summary>
	/// AES-GCM with the provider's key (32 bytes: AES-256). The output is nonce (12 bytes), ciphertext and tag
	/// (16 bytes); Decrypt rejects data whose tag does not match.
	/// </summary>
	internal class AesEncryptor : IEncryptor
	{
		private const int NonceSize = 12;
		private const int TagSize = 16;

		private readonly IEncryptionKeyProvider _keyProvider;

		public AesEncryptor(IEncryptionKeyProvider keyProvider) => _keyProvider = keyProvider;

		/// <summary>
		/// Nothing to release: the key is fetched per call (so building an EF model does not read the key store),
		/// and the EF value converters keep one encryptor for the model's lifetime.
		/// </summary>
		public void Dispose()
		{
		}

		public byte[] Encrypt(byte[] value)
		{
			var result = new byte[NonceSize + value.Length + TagSize];
			var nonce = result.AsSpan(0, NonceSize);
			RandomNumberGenerator.Fill(nonce);

			using var aes = new AesGcm(_keyProvider.GetKey().Data, TagSize);
			aes.Encrypt(nonce, value, result.AsSpan(NonceSize, value.Length), result.AsSpan(NonceSize + value.Length));
			return result;
		}

		public byte[] Decrypt(byte[] encryptedValue)
		{
			if (encryptedValue.Length < NonceSize + TagSize)
			{
				throw new CryptographicException("The encrypted value is too short");
			}

			var plainText = new byte[encryptedValue.Length - NonceSize - TagSize];
			using var aes = new AesGcm(_keyProvider.GetKey().Data, TagSize);
			aes.Decrypt(encryptedValue.AsSpan(0, NonceSize), encryptedValue.AsSpan(NonceSize, plainText.Length),
				encryptedValue.AsSpan(NonceSize + plainText.Length), plainText);
			return plainText;
		}
	}
}
